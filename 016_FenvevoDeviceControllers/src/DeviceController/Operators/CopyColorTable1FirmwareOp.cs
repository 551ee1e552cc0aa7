/*
 * Firmware-version operator built with FWTYPE_COPY_COLORTABLE1 and reporting property ID 5329.
 */
using log4net;
namespace Fenvevo.Device.Controllers.DeviceController.Operators {
	public class CopyColorTable1FirmwareOp:FirmwareInfoOp {
		public CopyColorTable1FirmwareOp() : base(FWTYPE_COPY_COLORTABLE1){
			propID = 5329;
		}
	}
}
