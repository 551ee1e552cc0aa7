/*
 * Returns a vender ID for the configured model without contacting the device. init only stores the
 * model name, and GetProperty asks the UiModelHandler from getUiModelHandler for the ID and wraps
 * it in a RequestResult.
 */
using Fenvevo.Core.Adaptors;
using Fenvevo.Core.Adaptors.Tcp;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    /// <summary>
    /// Summary description for UiVenderIDOp.
    /// </summary>
    public class UiVenderIDOp : OperatorImpl
    {
        public UiVenderIDOp()
        {
        }

        public override int init(string modelName, int propID)
        {
            this.modelName = modelName;
            return 0;
        }

        public override RequestResult GetProperty(object idparam)
        {

            int venderID;

            UiModelHandler uiHandler = UiModelHandler.getUiModelHandler();

            venderID = uiHandler.getVenderID(modelName);

            return new RequestResult(venderID);
        }
    }
}
