/*
 * Works out a device's brand name over SNMP. GetProperty picks a path by logic type: the static
 * type answers Jalrovik directly, while the SNMP type sends a GET for the hrDeviceID key through
 * sendMessage and then builds the result in toRequestResult. The BrandName getter takes the
 * enterprise number from the returned object identifier, looks it up in the model handler's table
 * for this property, and passes the result to CheckAdditionalJalrovikDevices for a recheck.
 * sendMessage fills cxDataArray and BrandName reads it, so BrandName is only usable after
 * GetProperty has sent its request.
 */
using System;
using System.Collections;
using Fenvevo.Core.Adaptors;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    public class BrandNameOp : OperatorImpl
    {
        private const string JALROVIK = "Jalrovik" ;
        /// <summary>
        /// Prefix of the SNMP private enterprises arc. The number right after it picks the
        /// brand-table entry.
        /// </summary>
        private const string ENTERPRISES = "1.3.6.1.4.1." ;
        private const string DOT = "." ;

        private const int INDEX_BRANDNAME = 0;
        private string[] keyArray = null;
        private ContextData[] cxDataArray = null;

        /// <summary>
        /// Appended to the request key only while containsIndex is true.
        /// </summary>
        private int hrDeviceIndex = 1;
        /// <summary>
        /// Set once a request times out and never cleared, so every later request from this
        /// instance carries the index.
        /// </summary>
        private bool containsIndex = false;
      
        public BrandNameOp()
        {
            propID = (int) PropertyID.BRANDNAME;
            keyArray = new String[] {
                "hrDeviceID" };
        }

        public override string[] GetAdaptorType()
        {
            return new string[] {"Snmp"};
        }
        
        /**
	     * Get brandName
	     */
	    private string BrandName {
	        get{
		        string id = null;
		    
		        int pos = -1;
		        // Takes the first string that contains the prefix. If the list has no such string,
		        // or is empty, pos stays -1 and the fallback below runs.
		        foreach(string s in cxDataArray[INDEX_BRANDNAME].StringList) {
			        id = s; //".1.3.6.1.4.1.1347.2.802.200.0"
			        pos = id.LastIndexOf(ENTERPRISES);
			        if(pos < 0)
				        continue;
			        break;
		        }
		        if(pos < 0) {
			        return CheckAdditionalJalrovikDevices(null);
		        }
		        // For ".1.3.6.1.4.1.1347.2.802.200.0": LastIndexOf gives 1, pos becomes 13, tail
		        // is the dot at 17, and the enterprise is "1347". If no dot follows, tail is -1
		        // and the fallback is taken.
		        pos += ENTERPRISES.Length;
		        int tail = id.IndexOf(DOT,pos);
		        if(pos > tail) {
			        return CheckAdditionalJalrovikDevices(null);
		        }
		        string enterprise = id.Substring(pos,tail - pos);
		        ModelHandler handler = ModelHandler.getModelHandler();
		        string brand = handler.getTableData(propID, enterprise);
		        brand = CheckAdditionalJalrovikDevices(brand);
		        // Only this lookup path turns null into a single space. The early returns can
		        // still give null, which toRequestResult reports as an unexpected-response error.
		        return (brand == null) ? " " : brand;
            }
        }

        /// <summary>
        /// Only non-Jalrovik results are rechecked: an OEM brand mapping of the model name, or a
        /// based model name (preferred) or model name found in the model table, turns the result
        /// into Jalrovik.
        /// </summary>
        private string CheckAdditionalJalrovikDevices(string result) {
            // A null result also counts as non-Jalrovik, so failed OID parsing still gets the
            // model-name checks.
            if(!JALROVIK.Equals(result)) {
                // Each helper operator sends its own request through this operator's adaptor and
                // target.
                ModelNameOp mop = new ModelNameOp();
                mop.init("GENERAL", (int) PropertyID.MODELNAME);
                mop.SetAdaptor(adaptor);
                mop.SetTarget(target);
                RequestResult mopResult = mop.GetProperty(null);
                String modelName = null;
                if (mopResult != null  && !mopResult.isError()) {
                    modelName = mopResult.StringValue;
                    String brandName = BrandNameHandler.Instance.GetOemBrandName(mopResult.StringValue);
                    if (brandName != null && brandName.Equals("JalrovikOEM")) {
                        return JALROVIK;
                    }
                }

                BasedModelNameOp bmop = new BasedModelNameOp();
                bmop.init("GENERAL", (int) PropertyID.MODELNAME);
                bmop.SetAdaptor(adaptor);
                bmop.SetTarget(target);
                RequestResult bmopResult = bmop.GetProperty(null);
                String basedmodelName = null;
                if (bmopResult != null  && !bmopResult.isError()) {
                    basedmodelName = bmopResult.StringValue;
                } 

                String modelname_tmp;
                // An empty based model name falls back to the plain model name, which may itself
                // be null.
                if (!string.IsNullOrEmpty(basedmodelName)) {
                    modelname_tmp = basedmodelName;
                } else {
                    modelname_tmp = modelName;
                }

                ModelHandler modelHandler = ModelHandler.getModelHandler();
                if (!string.IsNullOrEmpty(modelname_tmp) && modelHandler.ModelTable[modelname_tmp] != null) {
                    return JALROVIK;
                }                
            } 

            return result;
        }

	    public override RequestResult GetProperty(object idparam)
	    {
		    // STATIC answers Jalrovik without any SNMP traffic; SNMP proceeds only when IsValid
		    // holds and otherwise returns null.
		    switch(logicType) {
		    case (int) ServiceType.STATIC:
			    return  new RequestResult(JALROVIK);
		    case (int) ServiceType.SNMP:
			    if(IsValid())
				    break;
			    return null;
		    default:
			    return new ErrorResult(Operator_Fields.OP_UNEXPECTED_RESPONSE);
		    }
		
		    // Rebuilt on every call, with one slot per entry in keyArray.
		    cxDataArray = new ContextData[keyArray.Length];
		    RequestResult rr = null;
		    rr = sendMessage(INDEX_BRANDNAME,(Hashtable) idparam,target);
		    if(rr != null) {
			    // A timeout triggers exactly one retry with hrDeviceIndex appended. Any error from
			    // the retry is returned. A successful retry falls through to toRequestResult.
			    if(rr.getError() == Operator_Fields.OP_TIMEOUT) {
				    containsIndex = true;
				    rr = sendMessage(INDEX_BRANDNAME,(Hashtable) idparam,target);
				    if(rr != null)
					    return rr;
			    }
			    else {
				    return rr;
			    }
		    }
		    return toRequestResult();
	    }

	    private RequestResult toRequestResult()
	    {
		    RequestResult result;
		    ArrayList indexes = cxDataArray[INDEX_BRANDNAME].SubList;
	        String brand = BrandName;
		    if(brand != null) {
			    result = new RequestResult(brand);
			    result.Index = indexes;
		    }
		    else {
			    result = new ErrorResult(Operator_Fields.OP_UNEXPECTED_RESPONSE);
		    }
		    return result;
	    }

	    /// <summary>
	    /// Returns null on success after storing the context data in slot index. Otherwise it wraps
	    /// the context's error.
	    /// </summary>
	    private ErrorResult sendMessage(int index, Hashtable idparam, Target dt)
	    {
		    AdaptorMessage am = AdaptorMessage.create(adaptor);
		    am.Key =  keyArray[index];
		    am.setType(AdaptorMessage.MSGTYPE_GET);
		    if(containsIndex) {
			    am.addIndex(hrDeviceIndex);
		    }
		    am.setParameter(idparam);
		    cxDataArray[index] = context.sendMessage(adaptor,dt,am);
		    ErrorObject errorObj = context.getError();
		    if(errorObj.Error) {
			    return new ErrorResult(errorObj);
		    }
		    return null;
	    }	
	
	    public bool isJalrovikDevice(object idparam)	{
		    RequestResult brandResult = GetProperty(idparam);
		    // Comparison ignores case, and a null result or null string value counts as not
		    // Jalrovik.
		    return brandResult != null && !( brandResult.StringValue == null) 
			    && JALROVIK.ToLower().Equals(brandResult.StringValue.ToLower());
	    }	
    }
}
