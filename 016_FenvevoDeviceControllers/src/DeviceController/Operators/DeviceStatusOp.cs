/*
 * Builds one display status from three SNMP values read one after another with the same id
 * parameters, stopping at the first failed read. Each read stores its ContextData in cxDataArray
 * at the slot that matches its key's position in keyArray. Only once all three reads succeed are
 * their first rows decoded and passed to GetStatusString, where detected-error bits outrank the
 * printer and device status.
 */
using System;
using System.Collections;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    /// <summary>
    /// Reads the device status as the device lists show it ("Ready", "Printing", "Paper Jam", ...)
    /// from the printer's detected error state, the printer status and the device status of the
    /// Host Resources MIB (first row of each), with the rules of FunctionManagement's
    /// DeviceStatusOp.
    /// </summary>
    public class DeviceStatusOp : OperatorImpl
    {
        /// <summary>
        /// These indexes must match the key order set in the constructor, since sendMessage stores
        /// each result at its key's index.
        /// </summary>
        private const int INDEX_ERROR_STATE = 0;
        private const int INDEX_PRINTER_STATUS = 1;
        private const int INDEX_DEVICE_STATUS = 2;

        private string[] keyArray = null;
        private ContextData[] cxDataArray = null;

        public DeviceStatusOp()
        {
            propID = DeviceProperty.DEV_STATUS;
            keyArray = new string[] { "hrPrinterDetectedErrorState", "hrPrinterStatus", "hrDeviceStatus" };
        }

        public override string[] GetAdaptorType()
        {
            return new string[] { "Snmp" };
        }

        public override RequestResult GetProperty(object idparam)
        {
            if (!IsValid()) return null;

            // A new array on every call keeps an earlier call's results out of this one, and it
            // must exist before sendMessage writes into it.
            cxDataArray = new ContextData[keyArray.Length];
            for (int index = 0; index < keyArray.Length; index++)
            {
                ErrorResult error = sendMessage(index, (Hashtable)idparam);
                if (error != null)
                {
                    // The first failing key ends the call, so the keys after it are never queried.
                    return error;
                }
            }
            // The error state is an octet string read as a number from its first 4, 2 or 1 bytes.
            byte[] bytes = (byte[])(Array)cxDataArray[INDEX_ERROR_STATE].getBytesAt(0);
            // BitConverter uses the machine's byte order: on a little-endian machine {0x04, 0x00}
            // reads as 4, which gives "Paper Jam". An empty value reads as -1.
            int errorState = bytes.Length >= 4 ? BitConverter.ToInt32(bytes, 0)
                : bytes.Length >= 2 ? BitConverter.ToInt16(bytes, 0) : bytes.Length == 1 ? bytes[0] : -1;
            // The cast keeps only the low 8 bits of the printer status before it is compared with
            // 4.
            sbyte printerStatus = (sbyte)cxDataArray[INDEX_PRINTER_STATUS].getIntegerAt(0);
            int deviceStatus = cxDataArray[INDEX_DEVICE_STATUS].getIntegerAt(0);
            return new RequestResult(GetStatusString(errorState, printerStatus, deviceStatus));
        }

        private static string GetStatusString(int errorState, sbyte printerStatus, int deviceStatus)
        {
            // An empty error state (-1) counts the same as 0, so the printer and device status
            // decide.
            if (errorState == -1 || errorState == 0)
            {
                if (deviceStatus == 5) return "Needs Attention";
                return printerStatus == 4 ? "Printing" : "Ready";
            }
            // The first matching bit wins: 68 (4 | 64) gives "Paper Jam", not "Add Paper". A value
            // with none of these bits set, such as 256, falls through to "Needs Attention".
            if ((errorState & 4) != 0) return "Paper Jam";
            if ((errorState & 8) != 0) return "Cover Open";
            if ((errorState & 16) != 0) return "Add Toner";
            if ((errorState & 64) != 0) return "Add Paper";
            if ((errorState & 1) != 0) return "Needs Attention";
            if ((errorState & 32) != 0) return "Low Toner";
            if ((errorState & 128) != 0) return "Low Paper";
            if ((errorState & 2) != 0) return "Offline";
            return "Needs Attention";
        }

        /// <summary>
        /// The result is stored in cxDataArray even when the read fails, and the error comes from
        /// the context's state after this send.
        /// </summary>
        private ErrorResult sendMessage(int index, Hashtable idparam)
        {
            AdaptorMessage message = AdaptorMessage.create(adaptor);
            message.Key = keyArray[index];
            message.setType(AdaptorMessage.GET);
            message.setParameter(idparam);
            cxDataArray[index] = context.sendMessage(adaptor, target, message);
            ErrorObject error = context.getError();
            return error.Error ? new ErrorResult(error) : null;
        }
    }
}
