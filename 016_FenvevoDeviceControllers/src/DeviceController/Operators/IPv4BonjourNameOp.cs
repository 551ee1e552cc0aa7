/*
 * Binds property 10006 to key kmnetBonjourName at network index 1; all reading and writing comes
 * from TemplateStringOp.
 */
using Fenvevo.Core.Adaptors;
using DataType;


namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
	/// <summary>
	/// Description of IPv4BonjourNameOp.
	/// </summary>
	public class IPv4BonjourNameOp : TemplateStringOp
	{
		private const int kmNetworkIndex = 1;
		public IPv4BonjourNameOp() : base(10006, "kmnetBonjourName", kmNetworkIndex)
		{}
		
	}
}
