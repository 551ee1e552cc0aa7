/*
 * Answers a support-type query from the model table rather than the device. init only keeps the
 * model name, and GetProperty looks that name up under property 2104654.
 */
using System;
using Fenvevo.Core.Adaptors;
using Fenvevo.Device.Controllers.DeviceController.Adpator;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    public class MSSupportTypeOp : OperatorImpl
    {
        private const string NOT_SUPPORT = "NotSupported";
        public MSSupportTypeOp()
        {
            propID = 2104654;
        }
        /************************************************************************
		 * get adaptor
		 * return ----------- String[]  the adaptor may be used
		 ************************************************************************/
        public override string[] GetAdaptorType()
        {
            return new string[] { AdaptorMessage.USEADAPTOR_Snmp };
        }

        /// <summary>
        /// Skips base.init and returns 0, so the base setup is not run for this operator.
        /// </summary>
        public override int init(string modelName, int propID)
        {
            this.modelName = modelName;
            return 0;
        }

        /// <summary>
        /// idparam is ignored and no message is sent. A model with no table entry gets NotSupported
        /// as a normal, non-error result.
        /// </summary>
        public override RequestResult GetProperty(object idparam)
        {
            ModelHandler handler = ModelHandler.getModelHandler();
            string result = handler.getTableData(propID, modelName);
            if (result != null)
            {
                return new RequestResult(result);
            }
            else
            {
                return new RequestResult(NOT_SUPPORT);
            }
        }
    }
}
