/*
 * Integer setting handled by TemplateIntOp, with FaxTti passed as its type.
 */
namespace Fenvevo.Device.Controllers.DeviceController.Operators {
	public class FaxTtiOp : TemplateIntOp {
		public FaxTtiOp()
			: base(6155, "kmFaxDispatchRecodePrintEnable", 4, typeof(FaxTti)) {
		}
	}
}
