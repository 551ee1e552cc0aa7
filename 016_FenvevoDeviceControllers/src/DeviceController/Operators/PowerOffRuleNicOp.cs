namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
	/// <summary>
	/// Description of PowerOffRuleNicOp.
	/// </summary>
	internal class PowerOffRuleNicOp : BasePowerOffRuleOp
	{
		/// <summary>
		/// The rule is read at network index 4.
		/// </summary>
		public PowerOffRuleNicOp():base(5156, 4){}
	}
}
