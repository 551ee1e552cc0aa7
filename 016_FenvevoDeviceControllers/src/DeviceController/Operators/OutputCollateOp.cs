/*
 * Integer operator for property 5454 whose values are typed as OutputCollate.
 */
namespace Fenvevo.Device.Controllers.DeviceController.Operators {
	public class OutputCollateOp:TemplateIntOp {
		public OutputCollateOp()			
			: base(5454, "kmscnCollateMode", 3, typeof(OutputCollate)) {
		}
	}
}
