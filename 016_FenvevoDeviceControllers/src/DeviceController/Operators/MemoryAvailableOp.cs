/*
 * Computes a printer's free memory from SNMP readings. GetProperty picks a read plan by logicType
 * and sends one GET per needed key, storing each reply in cxDataArray at that key's slot. The
 * MemorySize property then reads those slots, so it only gives meaningful figures after the
 * matching sends. The HRPRINTER figure is total minus used; the HRSTORAGE figure scales both by
 * the allocation unit and converts to kilobytes. toRequestResult wraps the figure with an index
 * list taken from one reply.
 */
using System;
using Fenvevo.Device.Adaptors;
using Fenvevo.Core.Adaptors;
using Fenvevo.Device.Snmp;
using System.Collections;
namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    /// <summary>
    /// MemoryAvailableOp
    /// returns Memory available for printer
    /// in kilobytes
    /// 
    /// Available Memory = MemorySize - MemoryUsedSize
    /// </summary>
    public class MemoryAvailableOp : OperatorImpl
    {
        /// <summary>
        /// Slot numbers shared by keyArray and cxDataArray: each gives the key at that position and
        /// the place where its reply is kept.
        /// </summary>
        private const int INDEX_TOTALSIZE = 0;
        private const int INDEX_USEDSIZE = 1;
        private const int INDEX_UNIT = 2;
        private const int INDEX_STORAGETOTALSIZE = 3;
        private const int INDEX_STORAGEUSEDSIZE = 4;

        /// <summary>
        /// Copied from a reply inside MemorySize and attached to the result by toRequestResult; it
        /// is not updated when a storage reading is -1.
        /// </summary>
        private ArrayList indexList;
        private String[] keyArray = null;
        /// <summary>
        /// Replaced by a fresh array on every GetProperty, so slots not sent in that call are null.
        /// </summary>
        private ContextData[] cxDataArray = null;

        public MemoryAvailableOp()
        {
            this.propID = OperatorConstants.MEMORY_AVAILABLE;
            // Key order must match the INDEX_ constants.
            keyArray = new String[]
				{SnmpConstants.NS_SNMP_KEY_PRINTER_MEMORY_TOTALSIZE, 
				SnmpConstants.NS_SNMP_KEY_PRINTER_MEMORY_USED,
				SnmpConstants.NS_SNMP_KEY_PRINTER_MEMORY_ALLOC_UNIT,
				SnmpConstants.NS_SNMP_KEY_PRINTER_MEMORY_STORAGE_TOTALSIZE,
				SnmpConstants.NS_SNMP_KEY_PRINTER_MEMORY_STORAGE_USED
				};
        }
        private int MemorySize
        {
            get
            {
                int totalValue = -1;
                int usedValue = -1;
                int memAvailableData = -1;
                int storageUnit = -1;

                // logicType picks which slots are read; a logicType that matches neither case
                // leaves the figure at -1.
                switch (logicType)
                {
                    case OperatorConstants.NS_SNMP_LOGIC_HRPRINTER:
                        // Figures are used as returned, with no unit scaling: total 2048 and used
                        // 512 give 1536. The index list comes from the used-size reply.
                        totalValue = cxDataArray[INDEX_TOTALSIZE].getIntegerAt(0);
                        usedValue = cxDataArray[INDEX_USEDSIZE].getIntegerAt(0);
                        memAvailableData = totalValue - usedValue;
                        indexList = cxDataArray[INDEX_USEDSIZE].SubList;
                        break;
                    case OperatorConstants.NS_SNMP_LOGIC_HRSTORAGE:
                        storageUnit = cxDataArray[INDEX_UNIT].getIntegerAt(0);
                        totalValue = cxDataArray[INDEX_STORAGETOTALSIZE].getIntegerAt(0);
                        usedValue = cxDataArray[INDEX_STORAGEUSEDSIZE].getIntegerAt(0);
                        // Any -1 reading makes the whole figure -1 instead of a computed value.
                        if (storageUnit == -1 || usedValue == -1 || totalValue == -1)
                        {
                            memAvailableData = -1;
                        }
                        else
                        {
                            // Sizes arrive in allocation units, so they are turned into bytes
                            // before the subtraction. With unit 4096, total 1000 and used 400:
                            // (4096000 - 1638400) / 1024 = 2400 KB. The byte figures are kept
                            // in long so large figures fit.
                            long totalBytes = (long)totalValue * storageUnit;
                            long usedBytes = (long)usedValue * storageUnit;
                            // The kilobyte figure is cast back to int; the index list comes from
                            // the allocation-unit reply.
                            memAvailableData = (int)((totalBytes - usedBytes) / 1024);
                            indexList = cxDataArray[INDEX_UNIT].SubList;
                        }
                        break;
                }

                return memAvailableData;
            }
        }

        public override string[] GetAdaptorType()
        {
            return new string[] { SnmpConstants.ADAPTER_TYPE };
        }

        public override RequestResult GetProperty(object idparam)
        {


			if (this.IsValid())
			{
			}
			else
			{
				return null;
			}
            // Every call starts with empty slots, so no reply from an earlier call is reused.
            cxDataArray = new ContextData[keyArray.Length];
            RequestResult errObj = null;
            // HRPRINTER needs total and used; HRSTORAGE needs unit, storage total and storage
            // used. The sends run in that order, and the first error stops the sequence and is
            // returned. Any other logicType fails with OP_UNEXPECTED_RESPONSE before anything is
            // sent.
            switch (logicType)
            {
                case OperatorConstants.NS_SNMP_LOGIC_HRPRINTER:
                    errObj = sendMessage(INDEX_TOTALSIZE, (Hashtable)idparam, target);
                    if (errObj != null)
                    {
                        return errObj;
                    }
                    errObj = sendMessage(INDEX_USEDSIZE, (Hashtable)idparam, target);
                    if (errObj != null)
                    {
                        return errObj;
                    }
                    break;
                case OperatorConstants.NS_SNMP_LOGIC_HRSTORAGE:
                    errObj = sendMessage(INDEX_UNIT, (Hashtable)idparam, target);
                    if (errObj != null)
                    {
                        return errObj;
                    }
                    errObj = sendMessage(INDEX_STORAGETOTALSIZE, (Hashtable)idparam, target);
                    if (errObj != null)
                    {
                        return errObj;
                    }
                    errObj = sendMessage(INDEX_STORAGEUSEDSIZE, (Hashtable)idparam, target);
                    if (errObj != null)
                    {
                        return errObj;
                    }
                    break;
                default:
                    return new ErrorResult(Operator_Fields.OP_UNEXPECTED_RESPONSE);
            }
            return toRequestResult();
        }
        private RequestResult toRequestResult()
        {
            RequestResult result;
            // A -1 figure from MemorySize comes back as an ordinary result, not as an error.
            int? intResult = MemorySize;
            if (intResult != null)
            {
                result = new RequestResult(intResult);
                result.Index = this.indexList;
            }
            else
            {
                result = new ErrorResult(Operator_Fields.OP_UNEXPECTED_RESPONSE);
            }
            return result;
        }
        /// <summary>
        /// Sends one GET for keyArray[index] with idparam, stores the reply in the same slot, and
        /// returns null on success or an ErrorResult built from the context's error.
        /// </summary>
        private ErrorResult sendMessage(int index, Hashtable idparam, Target dt)
        {
            AdaptorMessage message = AdaptorMessage.create(this.adaptor);
            message.Key = keyArray[index];
            message.setType(SnmpConstants.NS_SNMP_MESSAGE_TYPE_GET);
            message.setParameter(idparam);
            cxDataArray[index] = context.sendMessage(this.adaptor, dt, message);
            ErrorObject err = context.getError();
            if (err.Error)
            {
                return new ErrorResult(err);
            }
            return null;
        }
    }
}
