/*
 * Reports the version of firmware type FWTYPE_FEEDER_3000 as property 5308.
 */
namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
	public class Feeder3000FirmwareVersionOp : FirmwareInfoOp
	{
		public Feeder3000FirmwareVersionOp()
			: base(FWTYPE_FEEDER_3000)
		{
			this.propID = 5308;
		}
	}
}
