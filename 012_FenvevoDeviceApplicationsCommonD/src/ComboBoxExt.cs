using System.Windows.Forms;

namespace Fenvevo.Device.Applications.CommonDeviceProperties
{
    /// <summary>
    /// A combo box whose item count, selection and data source may be used the same way whether
    /// its items are bound or added.
    /// </summary>
    public class ComboBoxExt : ComboBox
    {
        public object DataSourceExt
        {
            get { return DataSource; }
            set
            {
                // Clearing the binding leaves no items behind.
                DataSource = value;
                if (value == null)
                    Items.Clear();
            }
        }

        public int ItemsCountExt
        {
            get { return Items.Count; }
        }

        /// <summary>
        /// An index past the items selects nothing instead of throwing.
        /// </summary>
        public int SelectedIndexExt
        {
            get { return SelectedIndex; }
            set { SelectedIndex = value < Items.Count ? value : -1; }
        }

        /// <summary>
        /// In a multi-set dialog the box starts with nothing selected.
        /// </summary>
        public bool IsMultiSetStyle { get; set; }

        /// <summary>
        /// The selected item; set, it selects the item equal to the value.
        /// </summary>
        public object SelectedLSItem
        {
            get { return SelectedItem; }
            set { SelectedIndexExt = value == null ? -1 : IndexOfLS(value); }
        }

        /// <summary>
        /// The device's name (Original) of the selected localized item; set, it selects the item of
        /// that name.
        /// </summary>
        public string SelectedLSString
        {
            get { return SelectedItem == null ? null : OriginalOf(SelectedItem); }
            set { SelectedIndexExt = value == null ? -1 : IndexOfLS(value); }
        }

        /// <summary>
        /// After its items are set anew, a multi-set box again starts with nothing selected.
        /// </summary>
        public void ReinitMultiSetStyle()
        {
            if (IsMultiSetStyle)
                SelectedIndex = -1;
        }

        public bool ContainsLSItem(object item)
        {
            return IndexOfLS(item) >= 0;
        }

        private static string OriginalOf(object item)
        {
            LocalizedString ls = item as LocalizedString;
            return ls != null ? ls.Original : item.ToString();
        }

        private int IndexOfLS(object value)
        {
            string name = value as string ?? OriginalOf(value);
            for (int i = 0; i < Items.Count; i++)
                if (Equals(Items[i], value) || OriginalOf(Items[i]) == name)
                    return i;
            return -1;
        }
    }
}
