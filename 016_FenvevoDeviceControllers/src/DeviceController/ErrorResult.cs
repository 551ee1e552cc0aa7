/*
 * Error form of RequestResult: IntegerValue is always -1 and StringValue and VectorValue are
 * always null. The error code and text come from an ErrorObject or an int code. ErrorString is the
 * OperatorResponce name for that code, and it is null when no member has that value.
 */
using System;
using System.Collections;

namespace Fenvevo.Device.Controllers.DeviceController {
	public class ErrorResult: RequestResult {
		public override int IntegerValue {
			get {
				return -1;
			}
		}
		override public System.String StringValue {
			get {
				return null;
			}
		}
		override public ArrayList VectorValue {
			get {
				return null;
			}
		}
		public ErrorResult()
		{
		}
		public ErrorResult(int errorCode)
		{
			setValue(new ErrorObject(errorCode));
		}
		public ErrorResult(ErrorObject eobj)
		{
			setValue(eobj);
		}


        public override void setValue(Object value)
        {
            // Any value that is not an ErrorObject is ignored, so the result keeps whatever state
            // it had. A valid one also sets type to -2.
            if (value is ErrorObject)
            {
                this.resultValue = value;
                type = - 2;
                base.setError(((ErrorObject) value).Code);
                this.ErrorString = System.Enum.GetName(typeof(OperatorResponce), ((ErrorObject)value).Code);
            }
        }

         /// <summary>
         /// This clears any stored ErrorObject, so only the code and its enum name remain.
         /// </summary>
         public override void setError(int error)
         {
             base.setError(error);
             resultValue = null;
             this.ErrorString = System.Enum.GetName(typeof(OperatorResponce), error);             
         }
		

		public string StringMessage()
        {
            return ErrorString;
        }
    }
}
