using System;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
	/// <summary>
	/// kmscnMediaSizeUnit
	/// From KIP's document,
	///	0 => Inch Paper Type
	///	1 => mm Paper Type
	/// </summary>
	public class OriginalSizeUnitOp : TemplateIntArrayOp
	{
		/// <summary>
		/// Reads the original size unit as an int array typed by the OriginalSizeUnit enum: 0 for
		/// inch, 1 for mm.
		/// </summary>
		public OriginalSizeUnitOp()
			: base(
				OperatorConstants.KM_SCAN_ORIGINAL_SIZE_UNIT,
				OperatorConstants.KM_SCAN_ORIGINAL_SIZE_UNIT_KEY,
				Controller_Fields.TYPE_C_KIP,
				typeof(Fenvevo.Device.Controllers.DeviceController.Operators.OriginalSizeUnit))
		{
		}
	}
}
