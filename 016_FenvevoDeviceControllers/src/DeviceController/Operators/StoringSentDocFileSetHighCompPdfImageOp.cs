/*
 * Integer property 0x1A72 under the key "kmStoreSendingOriginalImageHighCompressPDFquality". It
 * registers a table that maps codes 1 to 3 to labels from compression priority to quality
 * priority.
 */
using System.Collections.Generic;
using log4net;



namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    public class StoringSentDocFileSetHighCompPdfImageOp : TemplateIntOp
    {
        public StoringSentDocFileSetHighCompPdfImageOp()
            : base(0x1A72, "kmStoreSendingOriginalImageHighCompressPDFquality", 0)
        {
            Dictionary<int, string> values = new Dictionary<int, string>();
            values.Add(1, "Compression Ratio Priority");
            values.Add(2, "Standard");
            values.Add(3, "Quality Priority");

            this.setValuesTable(values);
        }
    }
}
