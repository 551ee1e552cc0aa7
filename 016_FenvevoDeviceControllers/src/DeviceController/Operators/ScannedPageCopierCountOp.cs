/*
 * Exposes a read-only integer through TemplateIntOp. The constructor sets the SNMP index to 2 and
 * turns off AllowSet.
 */
using Fenvevo.Core.Adaptors;

using KM_NV_SDK.com.fenvevo;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    public class ScannedPageCopierCountOp : TemplateIntOp
    {
        // constructor
        public ScannedPageCopierCountOp()
            : base(5106, "kmMFPScanCounterItem", 1)
        {
            this.setSnmpIndex(2);
            this.AllowSet = false;
        }
    }
}
