/*
 * Same as the booklet variant: a FirmwareInfoOp for the panel browser type, with property ID 5317.
 */
namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
	/// <summary>
	/// ベースの FirmwareInfoOpクラスを見てください
	/// </summary>
	public class PanelBrowserFirmwareOp : FirmwareInfoOp
	{
		
		#region PanelBrowserFirmwareOp
		public PanelBrowserFirmwareOp() : base(FWTYPE_PANEL_BROWSER)
		{
			this.propID = 5317;
		}
		#endregion
	}
}
