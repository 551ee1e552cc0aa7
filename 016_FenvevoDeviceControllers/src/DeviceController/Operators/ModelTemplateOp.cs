/*
 * Returns the template file name for the current model, looked up in the model handler's table
 * under this operator's property ID, with ".xml" appended.
 */
namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    public class ModelTemplateOp : OperatorImpl
    {
        public ModelTemplateOp()
            : base()
        {
            this.propID = 2104653;
        }
        override public int init(string modelName, int propID)
        {

            // Only the model name is stored; base init is skipped, and propID keeps the
            // constructor's value.
            this.modelName = modelName;
            return 0;
        }

        override public string[] GetAdaptorType()
        {
            return new string[] { "Snmp" };
        }

        override public RequestResult GetProperty(object idparam)
        {
            ModelHandler mh = ModelHandler.getModelHandler();
            string fileName = mh.getTableData(propID, modelName);
            if (fileName != null)
            {
                return new RequestResult(fileName + ".xml");
            }
            return new ErrorResult(Operator_Fields.OP_UNEXPECTED_RESPONSE);
        }
    }
}
