/*
 * Supplies the shared AnyMemorySizeOp base with property 5108, key "kcprtMemoryDeviceTotalSize",
 * location list {6} and type 1; the class adds no logic beyond these arguments.
 */
using RequestResult = Fenvevo.Device.Controllers.DeviceController.RequestResult;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
	/// This operator gets CFCard Total Space.
	public class CFCardTotalOp : AnyMemorySizeOp
	{

		public CFCardTotalOp()
            : base(CFCardTotalOp.propertyId, "kcprtMemoryDeviceTotalSize", CFCardTotalOp.memoryLocation, CFCardTotalOp.memoryType)
		{
		}
		private static readonly int propertyId = 5108;
		private static readonly int[] memoryLocation = new int[]{6};
		private static readonly int memoryType = 1;
	} // End CFCardTotalOp 
}
