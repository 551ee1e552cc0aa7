/*
 * Looks up a firmware type string in ModelHandler's table for this property ID, keyed by the
 * firmware code passed in idparam, without talking to any device.
 */
using System;
using System.Collections;
namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
	public class FirmwareTypeOp : OperatorImpl
	{
		private const String PARAM_FIRMWARE_CODE = "firmware_code";
		private const String REPLACE_SPACE_KEY = "-@@-";
		private const String SPACE = " ";
		public override String[] GetAdaptorType()
		{
			return new String[]{};
		}
			
		public FirmwareTypeOp()
		{
			this.propID = 2104754;
		}
		
		/// <summary>
		/// Stores only the model name; propID keeps the constructor's value whatever is passed in.
		/// </summary>
		public override int init(string modelName, int propID)
		{
			this.modelName = modelName;
     		return Operator_Fields.OP_NO_ERROR;
		}
		
		public override RequestResult GetProperty(System.Object idparam)
		{
			string firmwareCode = (string) ((System.Collections.Hashtable) idparam)[PARAM_FIRMWARE_CODE];
			
			ModelHandler modelHandler = ModelHandler.getModelHandler();
			string firmwareType = modelHandler.getTableData(propID, firmwareCode);
			
			// A code missing from the table gives an unexpected-response error.
			if (firmwareType == null)
				return new ErrorResult(Operator_Fields.OP_UNEXPECTED_RESPONSE);
			
			return new RequestResult(firmwareType);
		}
	}
}
