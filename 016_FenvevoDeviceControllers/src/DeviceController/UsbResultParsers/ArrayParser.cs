using System.Collections;

namespace Fenvevo.Device.Controllers.DeviceController.UsbResultParsers
{
    /// <summary>
    /// A list of numbers separated by ';' becomes an ArrayList of ints in the same order ("1;-1;250"
    /// gives [1, -1, 250]); a part that is not a number is kept as null.
    /// </summary>
    internal class ArrayParser : BaseUsbResultParser
    {
        public override RequestResult Parse(string usbResult)
        {
            if (usbResult == null)
                return new ErrorResult(Operator_Fields.OP_UNEXPECTED_RESPONSE);

            ArrayList al = new ArrayList();
            foreach (string part in usbResult.Split(';'))
            {
                int intResult;
                if (int.TryParse(part, out intResult))
                    al.Add(intResult);
                else
                    al.Add(null);
            }
            return new RequestResult(al);
        }
    }
}
