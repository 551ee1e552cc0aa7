/*
 * Builds the SNMP trap section for Cassiopeia and Saturn WC3 devices and for GDI2 and GDI3
 * devices, from one MultiListPropertyEntity. It also defines that type: a property that names
 * several value-set IDs at once and keeps a list of strings for each ID in a dictionary.
 */
using System.Collections.Generic;

using Fenvevo.Device.Services.DeviceSettings.UI;

namespace Fenvevo.Device.Services.DeviceSettings
{
    public class SnmpTrapSectionEntBuilder : ISectionEntityBuilder
    {
        #region ISectionEntityBuilder Members

        public SectionEntity InitSectionEntity(bool MultiSetStyle)
        {
            SectionEntity sectionEntity = new SectionEntity();
            sectionEntity.DeviceGeneration = DeviceGeneration.WC3Cassiopeia | DeviceGeneration.WC3Saturn | DeviceGeneration.GDI2 | DeviceGeneration.GDI3;
            MultiListPropertyEntity prop10148 = new MultiListPropertyEntity(UIProperty.KMWS_TRAP_RECIPIENTS);
            prop10148.PropertyAccessID = UIProperty.KMWS_TRAP_RECIPIENTS_ACCESS;
            // Five value-set IDs are assigned, and the array keeps the order in which they are
            // given.
            prop10148.ValuesPropertyIds = new int[] { 2107379, 2107380, 2107381, 2107402, 2107401 };
            sectionEntity.AddProperties(new PropertyEntity[] { prop10148 });

            return sectionEntity;
        }

        #endregion
    }

    public class MultiListPropertyEntity : PropertyEntity
    {
        private int[] valuesPropertyIds;
        /// <summary>
        /// Keyed by value-set ID, e.g. an entry for 2107379 holding that set's strings. Both
        /// constructors create it empty. valuesPropertyIds stays null after the one-argument
        /// constructor until it is assigned.
        /// </summary>
        private Dictionary<int, List<string>> values;

        public MultiListPropertyEntity(int propertyID)
            : base(propertyID)
        {
            values = new Dictionary<int, List<string>>();
        }

        public MultiListPropertyEntity(int propertyID, int[] valuesPropertyIds)
            : base(propertyID)
        {
            this.valuesPropertyIds = valuesPropertyIds;
            values = new Dictionary<int, List<string>>();
        }

        public int[] ValuesPropertyIds
        {
            get { return valuesPropertyIds; }
            set { valuesPropertyIds = value; }
        }

        public Dictionary<int, List<string>> Values
        {
            get { return values; }
            set { values = value; }
        }
    }
}
