/*
 * Extends PropertyEntity for settings chosen from a list. It adds the ID of the value set, an
 * optional secondary ID, a value-type flag and the values themselves. Values stays null until it
 * is assigned, and ValueType starts as String.
 */
using System;
using System.Collections.Generic;

namespace Fenvevo.Device.Services.DeviceSettings
{
    public class ListPropertyEntity : PropertyEntity
    {
        private int valuesPropertyId;
        private int secondaryValuesPropertyId;
        private List<string> values;
        private ListPropertyValueType valueType = ListPropertyValueType.String;

        public ListPropertyEntity(int propertyID)
            : base(propertyID)
        { }

        /// <summary>
        /// Sets the value-set ID at construction, the same as assigning ValuesPropertyId after the
        /// one-argument constructor.
        /// </summary>
        public ListPropertyEntity(int propertyID, int valuesPropertyId)
            : base(propertyID)
        {
            this.valuesPropertyId    = valuesPropertyId;
        }

        public int ValuesPropertyId
        {
            get { return valuesPropertyId; }
            set { valuesPropertyId = value; }
        }

        public int SecondaryPropertyId
        {
            get { return secondaryValuesPropertyId; }
            set { secondaryValuesPropertyId = value; }
        }

        public ListPropertyValueType ValueType
        {
            get { return valueType; }
            set { valueType = value; }
        }        

        public List<string> Values
        {
            get { return values; }
            set { values = value; }
        }

        /// <summary>
        /// Indexes is an alias of ZeroBasedInt. Both have the value 1, String is 0 and OneBasedInt
        /// is 2.
        /// </summary>
        public enum ListPropertyValueType
        {
            String,
            ZeroBasedInt,
            OneBasedInt,
            Indexes = ZeroBasedInt
        }

    }
}
