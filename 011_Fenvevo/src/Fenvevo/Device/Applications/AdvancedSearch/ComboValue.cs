/*
 * Pairs a display name with a field name as one combo box item, so the box shows Name through
 * ToString while FieldName stays attached to whatever is selected.
 */
using System;

namespace Fenvevo.Device.Applications.AdvancedSearch
{
    class ComboValue
    {
        String name = null;
        String fieldName = null;
        public ComboValue(String name, String fieldName)
        {
            Name = name;
            FieldName = fieldName;
        }
        public String Name
        {
            get
            {
                return name;
            }
            set
            {
                name = value;
            }
        }
        public String FieldName
        {
            get
            {
                return fieldName;
            }
            set
            {
                fieldName = value;
            }
        }
        /// <summary>
        /// Returns the name field unchanged, which is null if null was passed in.
        /// </summary>
        public override string ToString()
        {
            return name;
        }
    }


}     
