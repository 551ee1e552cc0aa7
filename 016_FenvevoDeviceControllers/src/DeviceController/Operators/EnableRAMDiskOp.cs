/*
 * Reads and sets the size of a RAM disk on the device over SNMP. Both GetProperty and SetProperty
 * first fetch the location and type tables (keys 0 and 1). CheckMemory then picks the first
 * matching memory device from those replies. Its sub-index, after hrDeviceIndex, addresses the
 * status (key 2) and size (key 3) requests. Each SendMessage result is checked before the next
 * step, and a non-null result is an error that is returned at once.
 */
using System;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    public class EnableRAMDiskOp : OperatorImpl
    {
        /// <summary>
        /// Positions in keys and in cxDataArray: SendMessage stores the reply for keys[i] in
        /// cxDataArray[i], so both arrays share these indexes.
        /// </summary>
        private const int INDEX_DEVICELOCATION = 0;
        private const int INDEX_DEVICETYPE = 1;
        private const int INDEX_RAM_ACCESS = 2;
        private const int INDEX_RAM_SIZE = 3;

        private readonly string[] keys = null;
        /// <summary>
        /// Recreated at the start of each get and set, so a call never reads replies left by an
        /// earlier one.
        /// </summary>
        private ContextData[] cxDataArray = null;
        /// <summary>
        /// A memory device matches only when its type equals MEMORY_TYPE and its location is one of
        /// MEMORY_LOCATION; see CheckNeededDevice.
        /// </summary>
        private readonly int MEMORY_TYPE = 3;
        private readonly int[] MEMORY_LOCATION = new int[] { 5, 8 };
        private readonly int hrDeviceIndex = 1;

        /// <summary>
        /// Status codes of the memory device; GetProperty reports any other status value as an
        /// unexpected response.
        /// </summary>
        private enum RamMemoryAccess
        {
            ReadWrite = 0,
            NotAccessible = 2,
        }

        public EnableRAMDiskOp()
            : base()
        {
            this.propID = 5086;
            this.keys = new string[] { "kcprtMemoryDeviceLocation", "kcprtMemoryDeviceType", "kcprtMemoryDeviceStatus", "kcprtMemoryDeviceTotalSize" };
        }

        override public string[] GetAdaptorType()
        {
            return new string[] { "Snmp" };
        }

        /// <summary>
        /// Returns the RAM disk size when the status is ReadWrite, and -1 when it is NotAccessible
        /// or no matching memory device exists; returns null when the operator is not valid.
        /// </summary>
        override public RequestResult GetProperty(object idparam)
        {
            //not supported
            if (!IsValid()) return null;

            RequestResult ret = null;
            this.cxDataArray = new ContextData[this.keys.Length];

            ret = SendMessage(0, (System.Collections.Hashtable)idparam, this.target, null);
            if (ret != null)
            {
                return ret;
            }

            ret = SendMessage(1, (System.Collections.Hashtable)idparam, this.target, null);
            if (ret != null)
            {
                return ret;
            }

            // Needs the replies for keys 0 and 1 already stored, which the two preceding calls
            // provide.
            int memoryIndex = CheckMemory();
            // A missing device gives a value of -1 here, while SetProperty reports it as not
            // supported.
            if (memoryIndex == -1)
            {
                ret = new RequestResult(-1);
                return ret;
            }

            ret = SendMessage(2, (System.Collections.Hashtable)idparam, this.target, new int[] { hrDeviceIndex, memoryIndex });
            if (ret != null)
            {
                return ret;
            }

            int isEnableRAMDisk = this.cxDataArray[INDEX_RAM_ACCESS].getIntegerAt(0);
            if (isEnableRAMDisk == (int)RamMemoryAccess.ReadWrite)
            {
                ret = SendMessage(3, (System.Collections.Hashtable)idparam, this.target, new int[] { hrDeviceIndex, memoryIndex });
                if (ret != null)
                {
                    return ret;
                }

                int memoryLength = this.cxDataArray[INDEX_RAM_SIZE].getIntegerAt(0);

                ret = new RequestResult(memoryLength);
                return ret;
            }
            else if (isEnableRAMDisk == (int)RamMemoryAccess.NotAccessible)
            {
                ret = new RequestResult(-1);
                return ret;
            }
            else
            {
                return new ErrorResult(Operator_Fields.OP_UNEXPECTED_RESPONSE);
            }

        }

        /// <summary>
        /// Value -1 switches the RAM disk off; a value of 0 or more sets the status to ReadWrite
        /// and writes that size. The result is the status or size taken from the device's reply to
        /// the SET.
        /// </summary>
        override public RequestResult SetProperty(object idparam, object valueToSet)
        {
            //not supported
            if (!IsValid()) return null;

            //read only
            if (!this.isWritable) return new ErrorResult(Operator_Fields.OP_READ_ONLY);

            // -2 marks an unusable value: it stays when a string does not parse, and the check
            // below rejects anything under -1, so "512" becomes 512, "abc" is rejected and -1
            // passes as the off request.
            int toSet = -2;

            if (valueToSet is System.Int32)
            {
                toSet = (int)valueToSet;
            }
            else if (valueToSet is System.String)
            {
                if (!int.TryParse((string)valueToSet, out toSet)) toSet = -2;
            }
            else
            {
                return new ErrorResult(Operator_Fields.OP_INVALID_PARAMETER);
            }

            if (toSet < -1) return new ErrorResult(Operator_Fields.OP_INVALID_PARAMETER);

            RequestResult ret = null;
            this.cxDataArray = new ContextData[this.keys.Length];

            ret = SendMessage(0, (System.Collections.Hashtable)idparam, this.target, null);
            if (ret != null)
            {
                return ret;
            }

            ret = SendMessage(1, (System.Collections.Hashtable)idparam, this.target, null);
            if (ret != null)
            {
                return ret;
            }

            int index = CheckMemory();
            if (index == -1)
            {
                return new ErrorResult(Operator_Fields.OP_NOT_SUPPORTED);
            }

            // The current status is read first, so a failing read stops before any write; its
            // reply in cxDataArray[2] is later replaced by the SET reply.
            ret = SendMessage(2, (System.Collections.Hashtable)idparam, this.target, new int[] { hrDeviceIndex, index });
            if (ret != null)
            {
                return ret;
            }

            if (toSet == -1)
            {
                ret = SendMessage(2, (System.Collections.Hashtable)idparam, this.target, new int[] { hrDeviceIndex
                                        , index }, (int)RamMemoryAccess.NotAccessible);
                if (ret != null)
                {
                    return ret;
                }

                // cxDataArray[2] now holds the reply to the SET sent just above, so this is the
                // status the device reported back.
                int status = this.cxDataArray[2].getIntegerAt(0);

                if (status == (int)RamMemoryAccess.NotAccessible)
                {
                    return new RequestResult(-1);
                }

                return new RequestResult(status);
            }

            ret = SendMessage(2, (System.Collections.Hashtable)idparam, this.target, new int[] { hrDeviceIndex
                                         , index }, (int)RamMemoryAccess.ReadWrite);
            if (ret != null)
            {
                return ret;
            }

            ret = SendMessage(3, (System.Collections.Hashtable)idparam, this.target, new int[] { hrDeviceIndex, index }, toSet);
            if (ret != null)
            {
                return ret;
            }

            // Returns the size from the device's reply to the SET, not toSet itself.
            int actual = this.cxDataArray[INDEX_RAM_SIZE].getIntegerAt(0);
            return new RequestResult(actual);

        }

        /// <summary>
        /// Walks the location and type replies in parallel and returns the sub-index of the first
        /// matching row, or -1 if none match or the table is empty; locations [1, 5] with types [3,
        /// 3] match at row 1 and return getSubAt(1), not 1.
        /// </summary>
        private int CheckMemory()
        {
            int ret = -1;
            int totalMemoryDevice = this.cxDataArray[INDEX_DEVICELOCATION].Count;

            for (int index = 0; index < totalMemoryDevice; index++)
            {
                int location = this.cxDataArray[INDEX_DEVICELOCATION].getIntegerAt(index);
                int deviceType = this.cxDataArray[INDEX_DEVICETYPE].getIntegerAt(index);
                if (CheckNeededDevice(location, deviceType))
                {
                    ret = (int)this.cxDataArray[INDEX_DEVICELOCATION].getSubAt(index);
                    break;
                }
            }

            return ret;
        }

        private bool CheckNeededDevice(int deviceLocation, int deviceType)
        {
            bool ret = false;
            foreach (int location in this.MEMORY_LOCATION)
            {
                if (location == deviceLocation && this.MEMORY_TYPE == deviceType)
                {
                    ret = true;
                    break;
                }
            }
            return ret;
        }

        private RequestResult SendMessage(int index, System.Collections.Hashtable idparam, Fenvevo.Core.Adaptors.Target dt, int[] indexes)
        {
            return SendMessage(index, idparam, dt, indexes, null);
        }

        /// <summary>
        /// Builds one message for keys[index], adds the given indexes in order and stores the reply
        /// in cxDataArray[index]; returns an ErrorResult when the context reports an error,
        /// otherwise null.
        /// </summary>
        private RequestResult SendMessage(int index, System.Collections.Hashtable idparam, Fenvevo.Core.Adaptors.Target dt, int[] indexes, object valueToSet)
        {
            AdaptorMessage msg = AdaptorMessage.create(this.adaptor);
            msg.Key = keys[index];
            msg.setParameter(idparam);

            if (indexes != null && indexes.Length > 0)
            {
                foreach (int i in indexes)
                    msg.addIndex(i);
            }

            // A null valueToSet means a GET; any other value makes a SET.
            if (valueToSet == null)
            {
                msg.setType(AdaptorMessage.GET);
            }
            else
            {
                msg.setType(AdaptorMessage.SET);
                // Every SET marks snmp-reset as true on the caller's hashtable, overwriting any
                // existing entry.
                if (idparam.ContainsKey("snmp-reset"))
                    idparam["snmp-reset"] = true;
                else
                    idparam.Add("snmp-reset", true);

                msg.Value = valueToSet;
            }
            this.cxDataArray[index] = this.context.sendMessage(this.adaptor, dt, msg);

            ErrorObject er = this.context.getError();
            if (er.Error)
            {
                return new ErrorResult(er);
            }

            return null;
        }
    }
}
