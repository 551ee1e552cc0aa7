using System;
using System.Collections;
using Fenvevo.Core.Adaptors;

namespace Fenvevo.Device.Controllers.DeviceController.Operators {

    /// <summary>
    /// Summary description for PunchOp.
    /// </summary>

    public class PunchOp : OperatorImpl{

	/// <summary>
	/// Initialize the Keyarray with MIB's
	/// </summary>
	public PunchOp() {

		propID = 5008;
	    keyArray = new string[1] ;
		keyArray[INDEX_PUNCH] = "kcprtPunchStatus";
		  
	 }

      /// <summary>
      /// returns an array of Adaptor Type 
      /// </summary>
      /// <returns>string array(Adaptor Types) </returns>
      public override string[] GetAdaptorType() {
	    return new string[]{"Snmp"} ;
      }
     
      /// <summary>
      /// <para>Function called to get the status of Punch.
      /// It is a read-only property. 
      /// </para>
      /// <para>The plug-in correctly contact the specified SNMP device and requests the MIB object</para>
      /// </summary>
      /// <returns>Send Request Result</returns>
      override public RequestResult GetProperty(object idparam) {		 

	  // An invalid operator yields null rather than an ErrorResult, so callers must check for
	  // null.
	  if( IsValid() == false ) {
	    return null ;
	  }
	  // A new array on every call keeps data from an earlier request from being read.
	  cxDataArray = new ContextData[keyArray.Length] ;
	  RequestResult result = null ;
	  result = sendMessage(INDEX_PUNCH,(Hashtable) idparam,target) ;
	  if( result != null ) {
	    return result ;
	  }

	  return toRequestResult() ;
	
      }

      private RequestResult toRequestResult() {
		
		RequestResult result ;
		// We can cache and assume that all arraylists are the same
		ArrayList subList = cxDataArray[0].SubList ;
		
		// A null here means no unit reported 0 or 1, and it becomes an unexpected-response error.
		String punch = Punch ;		
		if( punch != null ) {
		  result = new RequestResult(punch) ;
		  result.Index = subList ;
		} else {
		  result = new ErrorResult(Operator_Fields.OP_UNEXPECTED_RESPONSE) ;
		}
		return result ;
      }

	/// <summary>
	/// Gives the indexed value
	/// </summary>
      private String Punch {
	get {
		int value ;
		String punchVal = null;
		
		// One entry equal to 1 is enough for "Yes"; "No" needs at least one 0 and no 1; an empty
		// list or only other values gives null.
		for (int i = cxDataArray[0].Count, j = 0; j < i; j++) {
			value = cxDataArray[0].getIntegerAt(j);
			if (VALUE_ON.Equals(value)) {
			   	return YES_PUNCH;
			 } else if (VALUE_OFF.Equals(value)) {
			 	punchVal = NO_PUNCH;  
			 }
		 }
		 return punchVal;
	}
      }

      /// <summary>
      /// Returns null on success; cxDataArray is only read after a null return.
      /// </summary>
      private ErrorResult sendMessage(int index, Hashtable idparam, Target dt) {
		AdaptorMessage msg = AdaptorMessage.create(adaptor) ;
		msg.Key = keyArray[index] ;
		msg.setType(AdaptorMessage.GET) ;
		msg.setParameter(idparam) ;
		
		cxDataArray[index] = context.sendMessage(adaptor, dt, msg) ;
		ErrorObject ero = context.getError() ;
		if( ero.Error ) {
	    	return new ErrorResult(ero);
		}
		return null ;
      }

      //pin declaration
      private const string NO_PUNCH = "No" ;
      private const string YES_PUNCH = "Yes" ;

      //value
      private const int VALUE_OFF = 0 ;
      private const int VALUE_ON = 1 ;

      private const int INDEX_PUNCH = 0;

      private string[] keyArray = null ; 
      private ContextData[] cxDataArray = null ;
    }
}
