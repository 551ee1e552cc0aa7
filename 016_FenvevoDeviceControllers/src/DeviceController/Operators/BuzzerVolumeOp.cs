/*
 * Buzzer volume operator configured entirely through TemplateBuzzerOp's constructor arguments.
 */
namespace Fenvevo.Device.Controllers.DeviceController.Operators {
	public class BuzzerVolumeOp : TemplateBuzzerOp {
		public BuzzerVolumeOp()
			: base(5052, 1, null) {
		}
	}
}
