/*
 * Reads the maximum sheet capacity of each paper input over SNMP. GetProperty resets the per-call
 * fields and then sends two GET requests, first for the capacity unit and then for the maximum
 * capacity. Each reply is stored in cxDataArray at its key's position, and toRequestResult pairs
 * the two replies row by row. A capacity is kept only when its unit is sheets; any other unit
 * yields -1.
 */
using System;
using System.Collections;
using Fenvevo.Core.Adaptors;

namespace Fenvevo.Device.Controllers.DeviceController.Operators {

 /// <summary>
 /// <para>Purpose : Operator Class for PrtInputMaxCapacity identifier
 /// The class is used to obtain maximum number of media sheets that a paper tray  can hold.

 /// </para>
 /// </summary>  

  public class InputMaxCapacityOp : OperatorImpl {


    private const string PARAM_INDEX = "index";
    /// <summary>
    /// Unit code that counts as sheets; returnMaxCapacity compares each row's unit against it.
    /// </summary>
    private const int UNIT_SHEETS = 8 ;
    private const int UNKNOWN = -1;
    private const int INDEX_UNIT = 0;
    private const int INDEX_MAX = 1;

    private string[] keyArray = null ;
    private ContextData[] cxDataArray = null;
    private int hrDeviceIndex = 1 ;
    /// <summary>
    /// Set on each call from the caller's parameters; sendMessage reads it to decide whether
    /// hrDeviceIndex is appended to the request.
    /// </summary>
    private bool containsIndex = false ;

    public InputMaxCapacityOp( ) {

		propID = 5404;
	    keyArray = new string[2] ;
	    keyArray[INDEX_UNIT] = "prtInputCapacityUnit";
	    keyArray[INDEX_MAX] = "prtInputMaxCapacity";

    }

	private ArrayList InputMaxCapacity {
		get{
			int capacityUnit , maxCapacity;
		
			// The row count comes from the unit reply, and the maximum reply is read at the same
			// positions, so both replies are taken to have matching rows.
			int count = cxDataArray[INDEX_UNIT].Count;
			ArrayList result = ArrayList.Synchronized(new ArrayList(count));
		
			for(int i =0 ;i<count;++i) {
			   capacityUnit = cxDataArray[INDEX_UNIT].getIntegerAt(i) ;
			   maxCapacity = cxDataArray[INDEX_MAX].getIntegerAt(i) ;
				// Example: unit 8 with maximum 500 gives 500; unit 3 with maximum 250 gives -1.
				maxCapacity = returnMaxCapacity( ref capacityUnit , ref maxCapacity) ;
			   result.Add(maxCapacity) ;
			}
			return result ;
		}
	}

	 public override string[] GetAdaptorType() {
		return new string[1] {"Snmp"} ;
	  }

     override public RequestResult GetProperty(object idparam) {
		if( IsValid() == false ) {
	    	return null ;
		}

		cxDataArray = new ContextData[2] ;
		// Cleared on each call so an index flag from an earlier request does not carry over.
		containsIndex = false ;
		RequestResult result = null ;
		
		if( idparam != null ) { 
			if( ((Hashtable)idparam).ContainsKey(PARAM_INDEX) ) {
				containsIndex = true ;
			}
		}

		result = sendMessage(0, (Hashtable)idparam,target);
		if( result != null ) {
			return result ;
		}
		
		result = sendMessage(1, (Hashtable)idparam,target);
		if( result != null ) {
			return result ;
		}

		return toRequestResult() ;
      }

     private RequestResult toRequestResult() {		
		
       RequestResult result ;
       ArrayList subList = cxDataArray[INDEX_UNIT].SubList ;
		
       ArrayList maxCapacity = InputMaxCapacity;
       if( maxCapacity != null ) {
	 result = new RequestResult(maxCapacity) ;
	 // Row identifiers come from the unit reply, in the same order as the capacity list.
	 result.Index = subList ;
       } else {
	 result = new ErrorResult(Operator_Fields.OP_UNEXPECTED_RESPONSE) ;
       }
       return result ;
     }
     

     private int returnMaxCapacity(ref int capacityUnit, ref int maxCapacity){
       
       if( UNIT_SHEETS.Equals(capacityUnit) ) {
	 return maxCapacity ;
       } else {
	 return UNKNOWN ;
       }
     }
     
     private ErrorResult sendMessage(int index, Hashtable idparam, Target dt) {
       AdaptorMessage msg = AdaptorMessage.create(adaptor) ;
       msg.Key = keyArray[index] ;
       msg.setType(AdaptorMessage.GET) ;
       if( containsIndex ) {
	 msg.addIndex(hrDeviceIndex) ;
       }
       msg.setParameter(idparam) ;

       cxDataArray[index]  = context.sendMessage(adaptor, dt, msg) ;
       ErrorObject ero = context.getError() ;
       if( ero.Error )  {
	 return new ErrorResult(ero) ;
       }	
		
       return null ;
     }

  }

}
