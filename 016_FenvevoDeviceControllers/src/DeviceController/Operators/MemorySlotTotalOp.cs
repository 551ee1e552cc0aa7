/*
 * Reads one integer slot-capacity value through the shared simple-read base, with the key, the int
 * result type and index 1 fixed in static fields.
 */
using System;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    class MemorySlotTotalOp : SimpleReadOperator
    {
        public MemorySlotTotalOp()
            : base(propertyID, key, returnedType, indexes)
        {

        }

        /// <summary>
        /// Static fields are initialized before the first instance is built, so the base
        /// constructor call receives these values already set.
        /// </summary>
        private static readonly int propertyID = 0;
        private static readonly string key = "kcprtSimmSlotCapacity";
        private static readonly Type returnedType = typeof(int);
        private static readonly int[] indexes = new int[] { 1 };
    }
}
