/*
 * Reads three integer status values from the device through the inherited query helpers and turns
 * them into one readable status text. GetStatus does the reads in a fixed order and passes them to
 * GetStatusString. GetStatusString first picks between a no-error branch and an error-bit branch.
 * Any exception during the reads ends the attempt and yields "Not Connected".
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace FunctionManagement.Controller.Snmp
{
    internal sealed class DeviceStatusOp : BaseOperator
    {
        /// <summary>
        /// Initializes a new instance of the DeviceStatusOp class
        /// </summary>
        public DeviceStatusOp(Dictionary<string, string> mibDictionary) : base(mibDictionary)
        {
        }

        /// <summary>
        /// Gets the Device Status
        /// </summary>
        /// <returns>Device status</returns>
        public string GetStatus()
        {
            // This value stays as the result when any of the three reads throws, because the
            // assignment below is then never reached.
            string deviceStatus = "Not Connected";

            try
            {
                int errorState = SendGetNextIntMessageHEX(PRINTER_DETECTED_ERROR_STATE);
                // The status is narrowed to sbyte before it reaches GetStatusString, which only
                // compares it with 4.
                sbyte pStatus = (sbyte)SendGetNextIntMessage(PRINTER_STATUS);
                int DEVICE_CURRENT_STATUS = SendGetNextIntMessage(DEVICE_STATUS);

                deviceStatus = GetStatusString(errorState, pStatus, DEVICE_CURRENT_STATUS);
            }
            catch (Exception)
            {
                return deviceStatus;
            }

            return deviceStatus;
        }

        /// <summary>
        ///  Gets the device status as a string
        /// </summary>
        /// <param name="detectedErrorState">Detected error state</param>
        /// <param name="printerStatus">Printer status</param>
        /// <param name="deviceStatus">True device status</param>
        /// <returns>Device status</returns>
        private static string GetStatusString(int detectedErrorState, sbyte printerStatus, int deviceStatus)
        {
            string result;

            // Both -1 and 0 count as no error bits set, so the device and printer status decide
            // the text. Inside, deviceStatus 5 wins over printerStatus 4, so (0, 4, 5) gives
            // "Needs Attention".
            if ((-1 == detectedErrorState) || (0 == detectedErrorState))
            {
                if (5 == deviceStatus) //NeedsAttention
                {
                    result = "Needs Attention";
                }
                else if(4 == printerStatus)
                {
                    result = "Printing";
                }
                else
                {
                    result = "Ready";
                }
            }
            else
            {
                // Bits are tested in a fixed priority, not in order of value: 4, 8, 16, 64, 1, 32,
                // 128, 2. For errorState 12 (4 and 8 set) the result is "Paper Jam", not "Cover
                // Open".
                if (0 < (detectedErrorState & 4))
                {//Paper jam
                    result = "Paper Jam";
                }
                else if (0 < (detectedErrorState & 8))
                {//Cover open
                    result = "Cover Open";
                }
                else if (0 < (detectedErrorState & 16))
                {//Add toner
                    result = "Add Toner";
                }
                else if (0 < (detectedErrorState & 64))
                {//Add paper
                    result = "Add Paper";
                }
                else if (0 < (detectedErrorState & 1))
                {//Needs attention
                    result = "Needs Attention";
                }
                else if (0 < (detectedErrorState & 32))
                {//Low toner
                    result = "Low Toner";
                }
                else if (0 < (detectedErrorState & 128))
                {//Low paper
                    result = "Low Paper";
                }
                else if (0 < (detectedErrorState & 2))
                {//Offline
                    result = "Offline";
                }
                else
                {//Needs attention
                    // A nonzero state with none of the tested bits set, such as 256, still reports
                    // "Needs Attention".
                    result = "Needs Attention";
                }
            }

            return result;
        }
    }
}
