/*
 * Passes fixed values to AnyMemoryOp: property id 0, the one-element memory location array {2} and
 * memory type 0. It adds no behavior of its own.
 */
namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
	/// <summary>
	/// Displays Optional ROM values.
	/// </summary>
	public class OptionalROMOp : AnyMemoryOp
	{
		private static readonly int propertyId = 0x0;
		private static readonly int[] memoryLocation = new int[]{0x2};
		private static readonly int memoryType = 0x0;
		
		public OptionalROMOp():base(propertyId, memoryLocation, memoryType)
		{
		}
	}
}
