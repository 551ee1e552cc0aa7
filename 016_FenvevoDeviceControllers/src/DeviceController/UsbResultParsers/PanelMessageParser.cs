using System;
using System.Collections;

namespace Fenvevo.Device.Controllers.DeviceController.UsbResultParsers
{
    /// <summary>
    /// Implementation of UsbResultParsar for getting values from Panel Message
    /// </summary>
    class PanelMessageParser : BaseUsbResultParser
    {
        /// <summary>
        /// Convert Panel Message value from Usb Snmp to a list of lines
        /// </summary>
        /// <param name="usbResult"></param>
        /// <returns>list of lines or error result</returns>
        public override RequestResult Parse(string usbResult)
        {
            // A null reply is an error; an empty reply gives an empty list.
            if (usbResult == null) return new ErrorResult(Operator_Fields.OP_UNEXPECTED_RESPONSE);

            ArrayList arr = new ArrayList();
            // Lines are split on CRLF with empty lines dropped, and one leading and one trailing
            // double quote are removed from each line.
            string[] strArr = usbResult.Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
            foreach (string str in strArr)
            {
                string convertedString = str; //for changing convertedString variable
                if (convertedString.StartsWith("\""))
                    convertedString = convertedString.Substring(1);

                if (convertedString.EndsWith("\""))
                    convertedString = convertedString.Substring(0, convertedString.Length - 1);

                arr.Add(convertedString);
            }
            return new RequestResult(arr);
        }
    }
}//end of namespace
