/*
 * Firmware-version operator built with FWTYPE_COLORTABLE and property ID 5315.
 */
using log4net;
namespace Fenvevo.Device.Controllers.DeviceController.Operators {
	public class ColorTableFirmwareOp:FirmwareInfoOp 
	{
		public ColorTableFirmwareOp():base(FWTYPE_COLORTABLE) {
			propID = 5315;
		}	
	}
}
