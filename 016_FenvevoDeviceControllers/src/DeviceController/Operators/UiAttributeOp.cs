/*
 * Reads a UI attribute string for a property from the shared UiModelHandler and never writes one.
 * The idparam Hashtable chooses the source. "multiset" merges the WSDL and UI attributes, "wsdl"
 * uses the WSDL attribute alone, and anything else, including null, uses the UI attribute. A null
 * lookup becomes OP_INVALID_PARAMETER.
 */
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
    

        /// <summary>
        /// The ID is stored as given. GetProperty later subtracts 0x100000 from it.
        /// </summary>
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
            // The attribute is looked up under the property ID, the stored ID less the access offset.
            int attributeID = propID - 0x100000;
            // "ReadWrite" is checked last, so it wins over "ReadOnly". For example, a WSDL value
            // of "ReadOnly" and a UI value of "ReadWrite" give "ReadWrite". This branch never
            // yields null.
            if (prop != null && prop.ContainsKey("multiset"))
            {
                System.String wsdlAttr = uiModelHandler.getUiWsdlAttribute(attributeID, modelName);
                System.String regAttr = uiModelHandler.getUiAttribute(attributeID, modelName);
                result = "NotSupported";

                if ((wsdlAttr != null && wsdlAttr.Equals("ReadOnly")) || (regAttr != null && regAttr.Equals("ReadOnly")))
                    result = "ReadOnly";

                if ((wsdlAttr != null && wsdlAttr.Equals("ReadWrite")) || (regAttr != null && regAttr.Equals("ReadWrite")))
                    result = "ReadWrite";
            }
            else if (prop != null && prop.ContainsKey("wsdl"))
            {
                result = uiModelHandler.getUiWsdlAttribute(attributeID, modelName);
            }
            else
            {
                result = uiModelHandler.getUiAttribute(attributeID, modelName);
            }

            if (result != null)
                return new RequestResult(result);
            else
                return new ErrorResult(Operator_Fields.OP_INVALID_PARAMETER);
           
        }

	}
}
