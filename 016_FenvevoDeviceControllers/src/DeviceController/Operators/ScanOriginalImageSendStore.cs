/*
 * Integer property 0x17F4 under the key "kmscnOrigianalQuality".
 */
using System.Collections.Generic;
using log4net;


namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    public class ScanOriginalImageSendStore : TemplateIntOp
    {
        public ScanOriginalImageSendStore()
            : base(0x17F4, "kmscnOrigianalQuality", 3)
        {
                        // Maps the device codes 1 to 8 to display names; for example, code 3 is
                        // "Text + Photo".
                        Dictionary<int, string> values = new Dictionary<int, string>()
                        {
                            {1, "Text"},
                            {2, "Photo"},
                            {3, "Text + Photo"},
                            {4, "Printed Photo"},
                            {5, "Map"},
                            {6, "OCR"},
                            {7, "Printed Document"},
                            {8, "Light Text/Fine Line"}
                        };
            // The table is registered in the constructor, so it is in place before any get or set.
            this.setValuesTable(values);
        }
    }
}
