/*
 * Maps the integer codes 1 to 11 of the paper-size setting for originals of unknown size to
 * labels; TemplateIntOp handles reading and writing.
 */
using System.Collections.Generic;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    internal class PaperSizeForSmallOriginalOp : TemplateIntOp
    {
        public PaperSizeForSmallOriginalOp()
            : base(5181, "kmcpylPaperSizeForNondetectableOriginal", 2)
        {
            Dictionary<int, string> dicValue = new Dictionary<int, string>();
            dicValue[1] = "A4-R";
            dicValue[2] = "A4";
            dicValue[3] = "A5-R";
            dicValue[4] = "A6-R";
            dicValue[5] = "B5-R";
            dicValue[6] = "B5";
            dicValue[7] = "B6";
            dicValue[8] = "Letter-R";
            dicValue[9] = "Letter";
            dicValue[10] = "Statement";
            // Code 11 names a paper source rather than a paper size.
            dicValue[11] = "Default paper source";
            setValuesTable(dicValue);
        }
    }
}
