/*
 * A FirmwareInfoOp for the booklet finisher firmware type, with its property ID set after the base
 * constructor runs.
 */
namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
	/// <summary>
	/// ベースの FirmwareInfoOpクラスを見てください
	/// </summary>
	public class Finisher3000BookletFirmwareOp : FirmwareInfoOp
	{
		
		#region Finisher3000BookletFirmwareOp
		public Finisher3000BookletFirmwareOp() : base(FWTYPE_FINISHER_3000_BOOKLET)
		{
			// Overrides the property ID after the base constructor has run.
			propID = 5316;
		}
		#endregion
	}
}
