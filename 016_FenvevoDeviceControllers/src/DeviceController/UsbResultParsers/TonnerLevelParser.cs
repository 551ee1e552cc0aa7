/*
 * Turns a semicolon-separated USB reply into an ArrayList, mapping known toner and waste phrases
 * to sentinel codes and parsing everything else as integers.
 */
using System;
using System.Collections;

namespace Fenvevo.Device.Controllers.DeviceController.UsbResultParsers
{
    class TonnerLevelParser : BaseUsbResultParser
    {
        const int TONER_NEAR_EMPTY = -3;
        const int TONER_NEAR_EMPTY2 = -100;
        const int TONER_NOT_EMPTY = -2;
        const int TONER_UNKNOWN = -1;
        const int TONER_EMPTY = 0;

        const int WASTE_AT_LEAST_ONE = -3;
        const int WASTE_FULL = 0;

        #region "Operation of BaseUsbResultParser"
        public override RequestResult Parse(string usbResult)
        {
            // A null reply is an unexpected-response error, while an empty string yields a
            // one-element list holding null.
            if (usbResult == null)
                return new ErrorResult(Operator_Fields.OP_UNEXPECTED_RESPONSE);

            ArrayList al = new ArrayList();
            string[] parts = usbResult.Split(new char[] { ';' });
            foreach (string part in parts)
            {
                // Matching is exact and case-sensitive; "Toner low" and "Not full" both map to -3,
                // so only their position tells them apart.
                if (part == "Toner low")
                    al.Add(TONER_NEAR_EMPTY);
                else if (part == "Not empty")
                    al.Add(TONER_NOT_EMPTY);
                else if (part == "Unknown")
                    al.Add(TONER_UNKNOWN);
                else if (part == "Empty")
                    al.Add(TONER_EMPTY);
                else if (part == "Not full")
                    al.Add(WASTE_AT_LEAST_ONE);
                else if (part == "Full")
                    al.Add(WASTE_FULL);
                else
                {
                    // An unparseable part becomes a null placeholder, keeping later entries at
                    // their positions.
                    int intResult;
                    if (Int32.TryParse(part, out intResult))
                        al.Add(intResult);
                    else
                        al.Add(null);
                }
            }
            return new RequestResult(al);
        }
        #endregion
    }
}
