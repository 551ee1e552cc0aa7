/*
 * Memory-size operator for property 0x13F5 that passes location array { 6 } and memory type 1 to
 * its base.
 */
namespace Fenvevo.Device.Controllers.DeviceController.Operators {
	public class CFCardUsedOp: AnyMemorySizeOp {
		private static readonly int propertyId = 0x13F5;
		private static readonly System.Int32 [] memoryLocation = { 6 };
		private static readonly int memoryType = 1;
		public CFCardUsedOp() : base(propertyId, "kcprtMemoryDeviceUsedSize", memoryLocation, memoryType ) {
		}
	}
}
