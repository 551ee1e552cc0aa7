/*
 * Firmware-version operator built with FWTYPE_MOTOR and property ID 5301.
 */
using log4net;

namespace Fenvevo.Device.Controllers.DeviceController.Operators {
	public class MotorFirmwareOp: FirmwareInfoOp {
		public MotorFirmwareOp() : base(FWTYPE_MOTOR) {
			propID = 5301;
		}	
	}
}
