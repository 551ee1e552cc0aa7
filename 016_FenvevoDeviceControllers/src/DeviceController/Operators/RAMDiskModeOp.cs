/*
 * Reads and sets the status of the memory device used as a RAM disk over SNMP. Each call fetches
 * the location and type columns of the memory device table into a fresh cxDataArray. CheckMemory
 * then finds the first row whose type is DRAM and whose location is a hard disk or SSD, and takes
 * that row's sub-identifier. That sub-identifier, after device index 1, addresses the status entry
 * that is read or written. Every step returns at the first failed request, and the status value in
 * the last reply is the result.
 */
using System;
using System.Collections;
using Fenvevo.Core.Adaptors;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    public class RAMDiskModeOp : OperatorImpl
    {
        /// <summary>
        /// Status values a caller may set: 0 for read/write and 2 for not accessible; any other
        /// integer is refused.
        /// </summary>
        private enum RamMemoryAccess
        {
            ReadWrite = 0,
            NotAccessible = 2,
        }

        /// <summary>
        /// Slots in keys and cxDataArray. CheckMemory assumes the location and type replies list
        /// rows in the same order.
        /// </summary>
        private const int INDEX_DEVICELOCATION = 0;
        private const int INDEX_DEVICETYPE = 1;
        private const int INDEX_STATUS = 2;

        private string[] keys = null;
        private ContextData[] cxDataArray = null;

        /// <summary>
        /// A row matches only when its type equals this value and its location is one of
        /// MEMORY_LOCATION.
        /// </summary>
        private readonly int MEMORY_TYPE = (int)Memory.MemoryType.DRAM;
        private readonly int[] MEMORY_LOCATION = new int[] {(int)Memory.MemoryLocation.HardDisk,
			                                                (int)Memory.MemoryLocation.SSD};
        private readonly int hrDeviceIndex = 1;

        public RAMDiskModeOp()
        {
            propID = (int)OperatorTypes.RAMDISKMODE;
            keys = new string[] { "kcprtMemoryDeviceLocation",
				                     "kcprtMemoryDeviceType",
				                     "kcprtMemoryDeviceStatus" };
        }

        /**********************************************
		 * This method will be called by the application
		 * in order to deterine the type of adaptors this
		 * object requires.
		 *********************************************/
        public override String[] GetAdaptorType()
        {
            return new String[] { "Snmp" };
        }

        public override RequestResult GetProperty(object idparam)
        {
            if (!IsValid()) return null;

            //clear old value
            cxDataArray = new ContextData[keys.Length];

            /* Device Location */
            RequestResult result = SendMessage(INDEX_DEVICELOCATION, (Hashtable)idparam, target, null);
            if (result != null)
                return result;

            /* Device Type */
            result = SendMessage(INDEX_DEVICETYPE, (Hashtable)idparam, target, null);
            if (result != null)
                return result;

            /* Memory Check */
            int memoryIndex = CheckMemory();
            // A missing device is not an error on read: the result holds -1 instead of an
            // ErrorResult.
            if (memoryIndex == -1)
                return new RequestResult(-1);
            /* Read Device Status */
            result = SendMessage(INDEX_STATUS, (Hashtable)idparam, target,
                new int[] { hrDeviceIndex, memoryIndex });
            if (result != null)
                return result;

            int value = cxDataArray[INDEX_STATUS].getIntegerAt(0);
            return new RequestResult(value);
        }

        public override RequestResult SetProperty(object idparam, object valueToSet)
        {
            if (!IsValid()) return null;

            if (!isWritable)
            {
                return new ErrorResult(Operator_Fields.OP_READ_ONLY);
            }

            // Every branch below either replaces this value or returns, so it never reaches the
            // device.
            int val = -2;
            // Strings are converted with Convert.ToInt32, so "2" becomes 2, and the range test
            // below then applies to both forms.
            if (valueToSet is int)
                val = (int)valueToSet;
            else if (valueToSet is string)
                val = Convert.ToInt32(valueToSet);
            else
                return new ErrorResult(Operator_Fields.OP_INVALID_PARAMETER);

            if (val != (int)RamMemoryAccess.ReadWrite && val != (int)RamMemoryAccess.NotAccessible)
                return new ErrorResult(Operator_Fields.OP_INVALID_PARAMETER);

            //clear old value
            cxDataArray = new ContextData[keys.Length];

            /* Device Location */
            RequestResult result = SendMessage(INDEX_DEVICELOCATION, (Hashtable)idparam, target, null);
            if (result != null)
                return result;

            /* Device Type */
            result = SendMessage(INDEX_DEVICETYPE, (Hashtable)idparam, target, null);
            if (result != null)
                return result;

            /* Memory Check */
            int memoryIndex = CheckMemory();
            // On write, a missing device is reported as OP_NOT_SUPPORTED, unlike the read path.
            if (memoryIndex == -1)
                return new ErrorResult(Operator_Fields.OP_NOT_SUPPORTED);

            /* Set Device Status */
            result = SendMessage(INDEX_STATUS, (Hashtable)idparam, target,
                new int[] { hrDeviceIndex, memoryIndex }, val);
            if (result != null)
                return result;

            // The result is the status echoed in the set reply.
            int value = cxDataArray[INDEX_STATUS].getIntegerAt(0);
            return new RequestResult(value);
        }

        /// <summary>
        /// Walks the location rows by position and reads the type at the same position, returning
        /// -1 when nothing matches. The index comes from the location row's sub-identifier, not its
        /// position, so a match at position 0 whose sub-identifier is 3 yields 3.
        /// </summary>
        private int CheckMemory()
        {
            int memoryIndex = -1;

            int count = cxDataArray[INDEX_DEVICELOCATION].Count;
            for (int i = 0; i < count; i++)
            {
                int deviceLocation = cxDataArray[INDEX_DEVICELOCATION].getIntegerAt(i);
                int deviceType = cxDataArray[INDEX_DEVICETYPE].getIntegerAt(i);

                if (CheckNeededDevice(deviceLocation, deviceType))
                {
                    //SUB-OID value
                    memoryIndex = (int)cxDataArray[INDEX_DEVICELOCATION].getSubAt(i);
                    break;
                }
            }

            return memoryIndex;
        }

        private bool CheckNeededDevice(int deviceLocation, int deviceType)
        {
            bool isNeeded = false;

            foreach (int loc in MEMORY_LOCATION)
            {
                if (loc == deviceLocation && MEMORY_TYPE == deviceType)
                {
                    isNeeded = true;
                    break;
                }
            }

            return isNeeded;
        }

        private RequestResult SendMessage(int index, Hashtable idparam, Target dt, int[] indexes)
        {
            return SendMessage(index, idparam, dt, indexes, null);
        }

        /// <summary>
        /// Builds one message for keys[index] with the given indexes; a null valueToSet makes it a
        /// get and any other value a set. For a set, snmp-reset is written as true into the
        /// caller's idparam table, so the flag stays there after the call. Returns null on success
        /// and an ErrorResult otherwise, and keeps the reply in cxDataArray[index] in both cases.
        /// </summary>
        private RequestResult SendMessage(int index, Hashtable idparam, Target dt, int[] indexes, object valueToSet)
        {
            AdaptorMessage msg = AdaptorMessage.create(adaptor);
            msg.Key = keys[index];
            msg.setParameter(idparam);

            if (indexes != null && indexes.Length > 0)
            {
                foreach (int idx in indexes)
                {
                    msg.addIndex(idx);
                }
            }

            if (valueToSet == null)
            {
                msg.setType(AdaptorMessage.TYPE_GET);
            }
            else
            {
                msg.setType(AdaptorMessage.TYPE_SET);
                if (idparam.ContainsKey("snmp-reset"))
                {
                    idparam["snmp-reset"] = true;
                }
                else
                {
                    idparam.Add("snmp-reset", true);
                }

                msg.Value = valueToSet;
            }

            cxDataArray[index] = context.sendMessage(adaptor, dt, msg);
            ErrorObject err = context.getError();
            if (err.Error)
            {
                return new ErrorResult(err);
            }

            return null;
        }
    }
}
