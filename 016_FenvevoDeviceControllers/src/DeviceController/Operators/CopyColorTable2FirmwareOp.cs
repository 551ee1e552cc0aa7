/*
 * Firmware-version operator built with FWTYPE_COPY_COLORTABLE2 and reporting property ID 5330.
 */
using log4net;
namespace Fenvevo.Device.Controllers.DeviceController.Operators {
	public class CopyColorTable2FirmwareOp : FirmwareInfoOp {
		public CopyColorTable2FirmwareOp() : base(FWTYPE_COPY_COLORTABLE2) {
			propID = 5330;
		}
	}
}
