/*
 * Supplies the scanner's supported original sizes, filtered against the original descriptions.
 * GetProperty takes the base size list and drops each entry whose description marks a document
 * handler. SetProperty first clamps the incoming values to the range reported by a UI parameter
 * operator. It then pads the list with leading nulls when a document handler is present, and
 * passes it to the base setter.
 */
using System ;
using System.Collections ;
using System.Collections.Generic ;

namespace Fenvevo.Device.Controllers.DeviceController.Operators {

  /// <summary>
  /// The OriginalYSizeOp operator class provides the original size values related to the percent magnification
  /// values that were previously set.
  /// The kmscnMediaEWsize mib id gives the list of original size values that are supported.
  /// </summary>
  public class OriginalYSizeOp : TemplateSizeOp {

    public OriginalYSizeOp () : base (5408, "kmscnMediaEWsize", 3, 
                                      "kmscnMediaSizeUnit") {
    }

		/// <summary>
		/// Shared between calls; init must run before SetProperty so this operator is bound to the
		/// model and to property 2104273.
		/// </summary>
		private readonly UiSupportedParameterOp parametOp = new UiSupportedParameterOp();
		public override int init(String modelName, int propID) {
			parametOp.init(modelName, 2104273) ;
			return base.init (modelName, propID) ;
						
		}
	  /// <summary>
      /// Removes the document handler size values.
	  /// </summary>
      public override RequestResult GetProperty(Object idparam) {
		   RequestResult result = base.GetProperty(idparam);
		   if (result.isError()) return result;//Send the unresolved MIB message, Error.
		   try {
		   OriginalDescriptionOp originalDescOp = new OriginalDescriptionOp();
		   originalDescOp.init(modelName, 6125);
		   originalDescOp.SetAdaptor(adaptor);
		   originalDescOp.SetTarget(target);
		   RequestResult srcResult = originalDescOp.GetProperty(idparam);
		   // Filtering runs only when both lists have the same length, so their positions line up;
		   // otherwise the base list is returned unfiltered.
		   if (srcResult != null && !srcResult.isError() && srcResult.VectorValue != null && srcResult.VectorValue.Count == result.VectorValue.Count) {
			// Walking backwards keeps the indexes not yet visited valid after each RemoveAt.
			for (int i = result.VectorValue.Count - 1; i >= 0; i--) {
				if (((String)srcResult.VectorValue[i]).StartsWith("DP-") || ((String)srcResult.VectorValue[i]).StartsWith("Document")) 
					result.VectorValue.RemoveAt(i);
			}
		   }
		} catch {}
		return result; 
	  } 

      public override RequestResult SetProperty(Object idparam,Object value) {
		try{
			IList paramList = null;
			int resValue = -1, resType = -1;
			try{
				parametOp.SetPropertyID(2104273);
				RequestResult parametResult = parametOp.GetProperty(idparam) ;
				if( parametResult !=null && !parametResult.isError() && parametResult.VectorValue.Count>1){
					 // The first two entries give the range value and its type; a parse failure
					 // lands in the empty catch and skips clamping.
					 resValue = int.Parse((String)parametResult.VectorValue[0]);
					 resType = int.Parse((String)parametResult.VectorValue[1]);
					 if(value is IList && resValue != -1 && resType != -1) {
						paramList = (IList) value;
						for(int i=0;i<paramList.Count;i++){
						   if(paramList[i] == null){
						   }else {
							// Null entries are left as they are; one out-of-range entry stops the
							// whole set with an invalid-parameter error.
							if (!IsValueInRangeWithDelta((int)paramList[i], resValue, resType)) return new ErrorResult(Operator_Fields.OP_INVALID_PARAMETER);
							paramList[i] = GetValueInRange((int)paramList[i],resValue,resType);
							}
						}

					}
				} 
			}catch {}
			//Following piece of code adds null values, if document handler is present.
			bool isDocHandlerPresent = false;
			OriginalDescriptionOp originalDescOp = new OriginalDescriptionOp();
			originalDescOp.init(modelName, 6125);
			originalDescOp.SetAdaptor(adaptor);
			originalDescOp.SetTarget(target);
			RequestResult srcResult = originalDescOp.GetProperty(idparam);
			if (srcResult != null && !srcResult.isError() && srcResult.VectorValue != null) { 
				for (int i=0;i<srcResult.VectorValue.Count;i++) {
					if (((String)srcResult.VectorValue[i]).StartsWith("DP-") || ((String)srcResult.VectorValue[i]).StartsWith("Document")) 
						isDocHandlerPresent = true;
				}
			}
			// paramList is the same list object as value, so insertions here change what
			// base.SetProperty receives.
			paramList = value as IList;
			// Example: with three descriptions and a value list [a, b], one null is inserted,
			// giving [null, a, b].
			if (isDocHandlerPresent && paramList != null) {
				//Add null values for third pass
				while (paramList.Count < srcResult.VectorValue.Count) paramList.Insert(0, null);
			}
		} catch{}
		// Reached even when the description lookup throws, so the set still goes ahead with
		// whatever changes were made.
		return base.SetProperty(idparam, value);
      }
    }	
}
