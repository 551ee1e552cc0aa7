using System;
using Fenvevo.Core.Adaptors;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
	/// <summary>
	/// This class is for Sleep Level Fax Dependency.
	/// </summary>
	public class SleepLevelFaxDependencyOp:FaxBoardOp
	{

		/// <summary>
		/// Constructor for SleepLevelFaxDependencyOp.
		/// </summary>
		public SleepLevelFaxDependencyOp()
		{
            propID = 5137;
		}

		/// <summary>
		/// Inverts the fax board result: with a fax present the dependency is "No", otherwise
		/// "Yes". Settings logic always yields "Yes".
		/// </summary>
		public override RequestResult GetProperty(Object idparam)
		{			
			if (!IsValid()) return null;
			  
				if (logicType == Operator.SETTINGS_LOGIC) return new RequestResult("Yes");
			
			RequestResult rr = base.GetProperty(idparam);

			if(rr!=null)
			{
				// Errors pass through unchanged instead of being inverted.
				if(rr.isError()) return rr;
				if("Yes".Equals(rr.getValue())) return new RequestResult("No");
				return new RequestResult("Yes");
			}			
			return rr;			
		}
	}
}
