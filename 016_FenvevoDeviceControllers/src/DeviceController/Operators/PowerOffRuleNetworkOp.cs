namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
	/// <summary>
	/// Description of PowerOffRuleNetworkOp.
	/// </summary>
	internal class PowerOffRuleNetworkOp : BasePowerOffRuleOp
	{
		/// <summary>
		/// The rule is read at network index 0.
		/// </summary>
		public PowerOffRuleNetworkOp() : base(5152, 0){}
	}
}
