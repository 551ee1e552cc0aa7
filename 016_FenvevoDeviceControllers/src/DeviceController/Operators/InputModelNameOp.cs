using System;
using System.Collections;
using Fenvevo.Core.Type;
using Fenvevo.Core.Adaptors;

namespace Fenvevo.Device.Controllers.DeviceController.Operators {

 /// <summary>
/// <para>Purpose : Operator Class for PrtInputModel identifier
/// The class is to obtain name of the input model usually corresponds to a feed mechanism like a paper tray.

/// </para>
/// </summary>  

  public class InputModelNameOp : OperatorImpl {

  private const string PARAM_INDEX = "index";

  private string[] keyArray = null ;
  private ContextData[] cxDataArray = null;
  private int hrDeviceIndex = 1 ;
  private bool containsIndex = false ;

    private ArrayList inputList;
    private ArrayList indexList;

    public InputModelNameOp() {

		propID = 5400;
	    keyArray = new string[2] ;
	    keyArray[0] = "prtInputModel";
	    keyArray[1] = "prtInputName";
	 
      }

	  public override string[] GetAdaptorType() {
		  return new string[1] {"Snmp"};
	  }

      override public RequestResult GetProperty(object idparam) {
		if( IsValid() == false ) {
	    	return null ;
		}
		cxDataArray = new ContextData[keyArray.Length];
		RequestResult result = null ;
		containsIndex = false ;
		
		if( idparam != null ) { 
			// With an "index" key each query is limited to hrDeviceIndex 1.
			if( ((Hashtable)idparam).ContainsKey(PARAM_INDEX) ) {
				containsIndex = true ;
			}
		}

		// prtInputName is only queried when some prtInputModel entry is empty; the list from the
		// last query made is returned, even if it still holds empty entries.
		for(int i = 0; i < keyArray.Length; ++i) {
			// Work through the queries one by one
			result = sendMessage(i, (Hashtable)idparam,target);
			
			if( result != null ) {
				// Clears the fields before returning the error so no partial lists remain.
				cleanUp();
				return result ;
			}

			// Check the new list and add results
			inputList = getInputList(i);
			indexList = cxDataArray[i].SubList;
			
			//See if we got what we wanted
			if (!inputList.Contains("")) {
				// We got a complete non null value, so stop querying
				break;
			}
		}
	    return toRequestResult() ;
      }

      private RequestResult toRequestResult() {		
		
		RequestResult result ;
		if( inputList != null ) {
			for (int i = 0; i < inputList.Count; ++i) {
				String internalTray = inputList[i] as String;
				// Any casing of "Multi Purpose Tray" is shortened to "MP Tray"; other names pass
				// through unchanged.
				if (internalTray != null && internalTray.Equals("Multi Purpose Tray", StringComparison.InvariantCultureIgnoreCase)) inputList[i] = "MP Tray";
			}
			result = new RequestResult(inputList) ;
			result.Index = indexList ;
		} else {
		  result = new ErrorResult(Operator_Fields.OP_UNEXPECTED_RESPONSE) ;
		}
		// Clears the lists after the result is built, so the next call starts without them.
		cleanUp();
		return result ;
      }

      private ErrorResult sendMessage(int index, Hashtable idparam, Target dt) {
		AdaptorMessage msg = AdaptorMessage.create(adaptor) ;
		msg.Key = keyArray[index] ;
		msg.setType(AdaptorMessage.GET) ;
		if( containsIndex ) {
			msg.addIndex(hrDeviceIndex) ;
		}
		msg.setParameter(idparam) ;
		
		cxDataArray[index] = context.sendMessage(adaptor, dt, msg) ;
		ErrorObject ero = context.getError() ;
		if( ero.Error ) 
	    	return new ErrorResult(ero) ;
		
		return null ;
      }

      private ArrayList getInputList(int idx) {
		ContextData cd = cxDataArray[idx] ;
		int count = cd.Count;
		ArrayList result = new ArrayList(count);
		String value = String.Empty;

		for(int i=0;i<count;i++)
		{
	    	value = cd.getStringAt(i) ;
	    	result.Add(value) ;
		}
		return result;
      }
      private void cleanUp() {
		inputList = null ;
		indexList = null ;
		cxDataArray = null ;//Added for memory optimization
      }
  }

}
