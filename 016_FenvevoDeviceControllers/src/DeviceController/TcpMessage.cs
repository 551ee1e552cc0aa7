using System;
using log4net;

using System.Collections;

namespace Fenvevo.Device.Controllers.DeviceController {
	public  class TcpMessage:AdaptorMessage {

		private const System.String TCP_KEEPSESSION = "tcp-keepSession";
		
		
		/// <summary>
		/// Any non-null table is accepted and reports 0, even one without the keep-session key.
		/// </summary>
		public override int setParameter(System.Collections.Hashtable param) {
			if (param != null) {
				setKeepSession(param);
				return 0;
			}
			return MSG_INVALID_PARAMETER;
		}
		
		private void  setKeepSession(System.Collections.Hashtable parameters) {
			// Without the key the flag keeps its value. Unboxing throws if the value is not a
			// boxed long; a boxed int fails too.
			if (!parameters.ContainsKey(TCP_KEEPSESSION))
				return;
			System.Int64 tmp = (System.Int64) parameters[TCP_KEEPSESSION];

			keepSession = tmp;  
		}
		
		public virtual long getKeepSession() {
			return keepSession;
		}
		
		private long keepSession = 0; 
	}
}
