/*
 * Reads, but never sets, a scanned-page counter from kmMFPScanOtherCounterItem at snmp index 1
 * through TemplateIntOp.
 */
using Fenvevo.Device.Controllers.DeviceController.Adpator;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    public class ScannedPageOtherCountOp : TemplateIntOp
    {
        public ScannedPageOtherCountOp()
            : base(5107, "kmMFPScanOtherCounterItem", 1)
        {
            AllowSet = false;
        }

        #region override method
        /// <summary>
        /// set the key of mib
        /// </summary>
        /// <param name="modelName"></param>
        /// <param name="propID"></param>
        /// <returns></returns>
        public override int init(string modelName, int propID)
        {
            // logicType is checked only after base.init has run. Type 2 models read
            // kmMFPScanCounterItem at snmp index 4 instead.
            int result = base.init(modelName, propID);
            if (logicType == 2)
            {
                SetKey("kmMFPScanCounterItem");
                setSnmpIndex(4);
            }
            return result;
        }
        #endregion
    }
}
