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
    }
}
