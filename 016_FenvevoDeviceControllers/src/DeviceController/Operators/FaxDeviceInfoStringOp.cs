using Com.Jalrovik.NetAdmin.NACommon.DataMgmt;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
	/// <summary>
	/// This operator works for getting firmware information.
	/// By firmware information, model stamp and remote control reception value can be easily checked.
	/// 1) To distinguish Power1 from Power2, firmware info can be used.
	/// 2) To enable or disable Approval Applet related operation, firmware info can be used.
	///     If value of deviceInfo.nSwitchIF is 1(Approval Applet), some MIBs are available to use.
	/// 3) To check whether DRD settings is available or not.
	///     If value of remote control reception is 2(detail), existence is 1(Yes),
	///     this devices uses DRD, therefor DRD settings are not allowed to get or set.
	/// </summary>
	public class FaxDeviceInfoStringOp : TemplateStringOp
	{
		#region FaxDeviceInfoStringOp
		public FaxDeviceInfoStringOp() : base(0, "kmFaxDeviceSettingInfo", 4)
		{
			AllowSet = false;
		}
		#endregion
	}
}
