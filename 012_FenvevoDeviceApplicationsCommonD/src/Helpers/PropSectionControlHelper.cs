using Fenvevo.Device.Applications.CommonDeviceProperties;

namespace Fenvevo.Device.Applications.CommonDeviceProperties.Helpers
{

    /// <summary>
    /// General use helper methods for DeviceProperties controls
    /// </summary>
    public sealed class PropSectionControlHelper
    {
        /// <summary>
        /// Gets the actual string representation of the instance of the LocalizedString
        /// class which is the SelectedItem of the passed ComboBoxExt
        /// </summary>
        /// <param name="combobox">ComboBoxExt which SelectedItem needed to be casted to OriginalString</param>
        /// <returns></returns>
        public static string GetSelectedOriginalString(ComboBoxExt combobox)
        {
            // Null when nothing is selected or the selected item is not a LocalizedString, so
            // callers must handle null instead of getting display text.
            string result = null;
            LocalizedString localString = combobox.SelectedItem as LocalizedString;
            if (localString != null)
            {
                result = localString.Original;
            }
            return result;
        }
    }
}
