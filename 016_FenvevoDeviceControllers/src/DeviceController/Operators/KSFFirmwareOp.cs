/*
 * Firmware-version operator built with FWTYPE_KSF and property ID 5318.
 */
using log4net;

namespace Fenvevo.Device.Controllers.DeviceController.Operators {
	public class KSFFirmwareOp:FirmwareInfoOp {
		public KSFFirmwareOp():base(FWTYPE_KSF) {
			propID = 5318;
		}	
	}
}
