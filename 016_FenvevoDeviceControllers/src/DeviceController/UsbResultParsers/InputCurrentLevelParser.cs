using System;
using System.Collections;

namespace Fenvevo.Device.Controllers.DeviceController.UsbResultParsers
{
    /// <summary>
    /// Implementation of UsbResultParsar for converting Input level to int type
    /// </summary>
    class InputCurrentLevelParser : BaseUsbResultParser
    {
        /// <summary>
        /// Convert Input level value from Usb Snmp to int type value
        /// </summary>
        /// <param name="usbResult"></param>
        /// <returns>int value or error result</returns>
        public override RequestResult Parse(string usbResult)
        {
            if (usbResult == null)
                return new ErrorResult(Operator_Fields.OP_UNEXPECTED_RESPONSE);

            //Transform from: "8;9;5;2"
            //To Array: "8","9","5","2"
            ArrayList arr = new ArrayList();
            // Text codes map to numbers: "Other" -1, "Unknown" -2, "Not empty" -3, "Empty" 0. Any
            // other text is skipped, so the result can hold fewer entries than there were fields.
            string[] strArrAfterSplit = usbResult.Split(';');
            foreach (string strAfterSplit in strArrAfterSplit)
            {
                int inputValue;
                if (Int32.TryParse(strAfterSplit, out inputValue))
                    arr.Add(inputValue);
                else
                {
                    if (strAfterSplit =="Other")
                        arr.Add(-1);
                    else if (strAfterSplit == "Unknown")
                        arr.Add(-2);
                    else if (strAfterSplit == "Not empty")
                        arr.Add(-3);
                    else if (strAfterSplit == "Empty")
                        arr.Add(0);
                }
            }
            return new RequestResult(arr);
        }
    }
}//end of namespace
