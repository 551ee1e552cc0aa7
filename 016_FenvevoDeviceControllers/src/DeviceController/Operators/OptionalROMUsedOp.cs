/*
 * Sums "kcprtMemoryDeviceUsedSize" over memory rows located at the optional ROM socket with device
 * type 0, using the AnyMemorySizeOp sequence under property id 0.
 */
using System;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
	public class OptionalROMUsedOp : AnyMemorySizeOp
	{
        // This operation gets OptionalROM Memory Size
        private static readonly Int32 propertyId = 0;
        private static readonly Int32[] memoryLocation = { (int)Memory.MemoryLocation.OptionalROMSocket };
        private static readonly Int32 memoryType = 0;
		/// <summary>
		/// Конструктор
		/// </summary>
		public OptionalROMUsedOp()
            : base(propertyId, "kcprtMemoryDeviceUsedSize", memoryLocation, memoryType)
			{}
		}
}
