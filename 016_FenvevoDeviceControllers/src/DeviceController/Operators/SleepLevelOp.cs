using System;
using System.Collections.Generic;

namespace Fenvevo.Device.Controllers.DeviceController.Operators
{
    /// <summary>
    /// The device's sleep level (5131): Quick Recovery or Energy Saver. The per-interface sleep
    /// settings (SleepLevelStatusBaseOP) apply to the Energy Saver level only, so they may be
    /// written only while the device is at that level.
    /// </summary>
    public class SleepLevelOp : TemplateIntOp, ISubjection
    {
        private const int QUICK_RECOVERY = 1;
        private const int ENERGY_SAVER = 2;
        private const string ENERGY_SAVER_STRING = "Energy Saver";

        private Dictionary<int, RequestResult> relatedProperties;

        public SleepLevelOp() : base(5131, "kmSleepLevel", 1)
        {
            Dictionary<int, string> values = new Dictionary<int, string>();
            values[QUICK_RECOVERY] = "Quick Recovery";
            values[ENERGY_SAVER] = ENERGY_SAVER_STRING;
            this.setValuesTable(values);
        }

        /// <summary>
        /// The level comes from the related properties when the controller handed it in, else
        /// from the device.
        /// </summary>
        public bool IsAllowSet(object idparam, int propID)
        {
            RequestResult level = null;
            if (relatedProperties != null) relatedProperties.TryGetValue(this.propID, out level);
            if (level == null || level.isError()) level = this.GetProperty(idparam);
            return level != null && !level.isError() && ENERGY_SAVER_STRING.Equals(level.StringValue);
        }

        public Dictionary<int, RequestResult> RelatedProps
        {
            set { relatedProperties = value; }
        }

        /// <summary>None: the level is this operator's own property.</summary>
        public List<int> RelatedPropIDs
        {
            get { return new List<int>(); }
        }
    }
}
