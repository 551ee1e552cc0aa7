namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
	/// <summary>
	/// Description of Operator implementation for a series of Objects.
	/// UiModelIDOp - Class repersenting an operator for getting UI Model Id
	/// </summary>
	public class UiModelIDOp : OperatorImpl
	{
		/// <summary>
		/// UiModelIDOp Constructor
		/// </summary>
		public UiModelIDOp()
		{
		}

		/// <summary>
		/// To Initialize this operator
		/// </summary>
		public override int init (string modelName, int propID)
		{
			// The property id is not stored; the model id is looked up only from the model name.
			this.modelName =modelName;
			return SUCCESS;
		}

		/// <summary>
		/// To get the UI model id of the device model.
		/// </summary>
        public override RequestResult GetProperty(object idparam)
        {
            UiModelHandler handler = UiModelHandler.getUiModelHandler();
            // The id comes from a shared handler keyed by model name, not from a device query.
            int modelID = handler.getModelID(modelName);
            return new RequestResult(modelID);
        }
	}
}
