/*
 * Read-only integer counter for property 5118. It uses SNMP index 4, or index 3 when the model's
 * logicType is 2.
 */
using System;
using log4net;

namespace Fenvevo.Device.Controllers.DeviceController.Operators {
	public class ScannedPageFaxCountOp: TemplateIntOp {
		public ScannedPageFaxCountOp() : base(5118, "kmMFPScanCounterItem", 1)
		{
			setSnmpIndex(4);
			AllowSet = false;
		}

        /// <summary>
        /// This runs after the constructor, so it can replace index 4 once base.init has set
        /// logicType.
        /// </summary>
        public override int init(String modelName, int propID)
        {
            int ret = base.init(modelName, propID);

            if (logicType == 2)
            {
                setSnmpIndex(3);
            }
            
            return ret;
        }
	}
}
