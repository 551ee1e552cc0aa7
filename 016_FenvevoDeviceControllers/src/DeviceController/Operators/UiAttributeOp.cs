using System;
using log4net;

namespace Fenvevo.Device.Controllers.DeviceController.Operators {
	/// <summary>
	/// This class is used only to get attributes now
	/// </summary>
	public class UiAttributeOp:OperatorImpl {

		public UiAttributeOp()
		{

		}
    

        public override void SetPropertyID(int value)
        {                              
            propID = value;
        }

		// OVERRIDE
	    public override int init(System.String modelName, int propID) {
		    this.modelName = modelName;
		    this.propID = propID;		
		    return 0;
	    }
	
	 // OVERRIDE
        public override RequestResult GetProperty(System.Object  idparam)
        {
            System.Collections.Hashtable prop = idparam as System.Collections.Hashtable;
            System.String result;

            UiModelHandler uiModelHandler = UiModelHandler.getUiModelHandler();
            // The offset is taken off the stored ID itself, so each further call on the same
            // instance lowers it again.
            propID = propID - 0x100000;
            // With "multiset", the WSDL and registry attributes merge into one answer, defaulting
            // to "NotSupported".
            if (prop != null && prop.ContainsKey("multiset"))
            {
                System.String wsdlAttr = uiModelHandler.getUiWsdlAttribute(propID, modelName);
                System.String regAttr = uiModelHandler.getUiAttribute(propID, modelName);
                result = "NotSupported";

                if ((wsdlAttr != null && wsdlAttr.Equals("ReadOnly")) || (regAttr != null && regAttr.Equals("ReadOnly")))
                    result = "ReadOnly";

                // Checked after ReadOnly, so ReadWrite from either source wins over ReadOnly from
                // the other.
                if ((wsdlAttr != null && wsdlAttr.Equals("ReadWrite")) || (regAttr != null && regAttr.Equals("ReadWrite")))
                    result = "ReadWrite";
            }
            else if (prop != null && prop.ContainsKey("wsdl"))
            {
                result = uiModelHandler.getUiWsdlAttribute(propID, modelName);
            }
            else
            {
                result = uiModelHandler.getUiAttribute(propID, modelName);
            }

            // A null attribute from the handler becomes OP_INVALID_PARAMETER instead of a null
            // result.
            if (result != null)
                return new RequestResult(result);
            else
                return new ErrorResult(Operator_Fields.OP_INVALID_PARAMETER);
           
        }

	}
}
