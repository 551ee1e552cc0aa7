namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
	/// The CFCardOp operator gets CFCARD left space.
    public class CFCardOp : AnyMemoryOp
    {
        /// <summary>
        /// Memory at location 6 with type 1, under property id 0.
        /// </summary>
        public CFCardOp() : base(propertyId, memoryLocation, memoryType)
        {
        }
        private static readonly int propertyId = 0;
        private static readonly int[] memoryLocation = new int[] { 6 };
        private static readonly int memoryType = 1;
	} // End CFCardOp 
}
