using System.Collections;
using Fenvevo.Core.Adaptors;

namespace Fenvevo.Device.Controllers.DeviceController.Operators {
    /// <summary>
    /// <para>Purpose : Operator built to get the full-color counter page count information.
	/// This information is used to measure the number of pages printed.
	/// To Display more Information please refer "Google Docs": DeviceControllers/Documentation/Generic - Operator
	/// Specification.
    /// </para>
    /// </summary>


    public class FullColorPageCountOp : OperatorImpl {

		private const int INDEX_MFP_COUNTER = 0;
		private const int INDEX_COUNTER = 1;

		private int kmColorModeIndex;
		
		public override string[] GetAdaptorType() {
		  return new string[]{"Snmp"} ;
		}

		private string[] keyArray = null ;
		private ContextData cxData = null;

		public FullColorPageCountOp() {

	  		propID = 5039;
	   		keyArray = new string[2] ;
	   		keyArray[INDEX_MFP_COUNTER] = "kmMFPColorModeCounterItem" ;
	   		keyArray[INDEX_COUNTER] = "kmColorModeCounterItem" ;

		}

		/// <summary>
		/// <para>Function called to get the counter status.
		/// </para>
		/// <para>The plug-in correctly contact the SNMP device and requests the MIB
		/// object</para>
		/// </summary>
		/// <returns>RequestResult</returns>
      	override public RequestResult GetProperty(object idparam){
		RequestResult result = null ;
		int pageCount = 0;

		if( IsValid() == false ) {
			return null ;
		}

		// Each branch must set kmColorModeIndex before calling sendMessage, which sends it as the
		// second index.
		switch((OperatorUtil.TEMPLATE)logicType) 
		{
			case OperatorUtil.TEMPLATE.MFP_LOGIC:
			/*
			 * It is MFP that supports Full Color Counter
	  		 * Summation of result of mfp color counter 'kmMFPColorModeCounterItem'
	  		 * with 'full color mode'
	  		 * for all engines
	  		 */
	  		kmColorModeIndex=3;
	  
	   			/* Query nodes of all engines */
	   			for(int i = 1; i <= 4; ++i) 
	   			{
					result = sendMessage(i, INDEX_MFP_COUNTER,(Hashtable)idparam,target);
					if( result != null ) 
					{
			    		// A timeout on any engine ends the request at once.
			    		if( result.getError() == Operator_Fields.OP_TIMEOUT ) 
						{
							return result;
			    		}
			    		
			    		/* In the case of devicType 'scannerEngine', query may fail, for some devices */
			    		if( i == 4 ) 
						{
							break;
			    		}
						return result;
					}
					pageCount = pageCount+cxData.getIntAt(0);
					result = null ;
				}
	   			break;

			case OperatorUtil.TEMPLATE.DEVICE_LOGIC:
				// Reads one counter from engine 1 via kmColorModeCounterItem with colour-mode
				// index 2.
				kmColorModeIndex= 2 ;
				int deviceIndex = 1;
				/* Get the page count for full color part */
				result = sendMessage( deviceIndex, INDEX_COUNTER, (Hashtable) idparam, target);
				if( result != null )
				{
					return result;
				}

				pageCount = cxData.getIntAt(0);
				break;

			case OperatorUtil.TEMPLATE.RALVIRIX_LOGIC:
				RalvirixCounterOp opRalvirixCounter = new RalvirixCounterOp(modelName, propID, adaptor, target);
				// The count is delegated entirely and its result is returned as is.
				return opRalvirixCounter.GetProperty(new int []{403,
						203,
						303});
			case OperatorUtil.TEMPLATE.DYNASTY_LOGIC:
				/* Devices with non-combined Engines,
				 * so, query is made to all engines i.e., devType index 1 to 4
				 */
				kmColorModeIndex=2;
				for(int i = 1; i <= 4; ++i)
				{
					result = sendMessage(i, INDEX_MFP_COUNTER,(Hashtable)idparam,target);
					if( result != null ) 
					{
			    		if( result.getError() == Operator_Fields.OP_TIMEOUT ) 
						{
							return result;
			    		}
			    		
			    		/* In the case of devicType 'scannerEngine', query may fail, for some devices */
			    		if( i == 4 ) 
						{
							break;
			    		}
						return result;
					}
					pageCount = pageCount+cxData.getIntAt(0);
					result = null ;
				}
				break;
            default:
				// Logic types not listed are reported as an unexpected response.
				return new ErrorResult(Operator_Fields.OP_UNEXPECTED_RESPONSE);
		}
   				// Only the first value of each engine's reply is counted.
   				return new RequestResult(pageCount) ;
			} 
     
    
	  	private ErrorResult sendMessage(int hrDeviceIndex, int keyIndex, Hashtable idparam, Target dt) 
	  	{
  			AdaptorMessage msg = AdaptorMessage.create(adaptor) ;
  			msg.Key = keyArray[keyIndex] ;
  			msg.setType(AdaptorMessage.GET) ;
			// The device index must be added before the colour-mode index, as the message carries
			// them in this order.
			msg.addIndex(hrDeviceIndex);
  			msg.addIndex(kmColorModeIndex);
  			msg.setParameter(idparam) ;
			
    		cxData = context.sendMessage(adaptor, dt, msg) ;
    		ErrorObject ero = context.getError();
    		if( ero.Error) 
		    {
				return new ErrorResult(ero);
		    }
	    	return null ;
	  }

     

    }//class
}//namespace
