/*
 * Reads the slot-used value for index 1 as an Int32 through SimpleReadOperator, with the key, type
 * and index held in static fields.
 */
using System;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{

    /// <summary>
    /// Operator that gets the memory slot used by the peripheral.
    /// </summary>
    public class MemorySlotUsedOp : SimpleReadOperator
    {
        #region static vars
        private static readonly int propertyID;
        private static readonly string key;
        private static readonly System.Type returnedType;
        private static readonly int[] indexes;
        #endregion

        /// <summary>
        /// The static constructor runs before any instance constructor, so the fields are already
        /// filled when the instance constructor passes them to the base.
        /// </summary>
        static MemorySlotUsedOp()
        {
            propertyID = 0;
            key = "kcprtSimmSlotUsed";
            returnedType = typeof(Int32);
            // SimpleReadOperator adds each entry as a message index on every read.
            indexes = new int[]{1};
        }
        
        public MemorySlotUsedOp() : base(
            propertyID, key, returnedType, indexes)
        {}
    }
}
