using Fenvevo.Core.Adaptors;
using log4net;
using Fenvevo.Device.Controllers.DeviceController.Types;
using Fenvevo.Device.Controllers.DeviceController.EnumValue;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
	/// <summary>
	/// Defines the summer time setting operator class
	/// </summary>
	public class TimeSummerTimeSettingOp : TemplateIntOp
	{

		/// <summary>
		/// Summer time setting Operator class constructor.
		/// </summary>
		public TimeSummerTimeSettingOp()
			: base(31203, "kmSummerTimeSetting", 1, typeof(SummerTimeSetting))
		{

			}
		}
}
