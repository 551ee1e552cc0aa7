using KM_NV_SDK.com.fenvevo;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
	/// <summary>
	/// NW給紙部の搬送系を停止させるか否かの設定状態を取得・設定します。
	/// </summary>
	public class SleepLevelNetworkOp : SleepLevelStatusBaseOP
	{
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public SleepLevelNetworkOp() : base(5132, 0) {}
	}
}
