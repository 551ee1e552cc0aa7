using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Resources;
using System.Windows.Forms;

namespace Fenvevo.Device.Applications.CommonDeviceProperties
{
    /// <summary>
    /// Looks up the texts of the device dialogs by key, from LocalizeManager.resx, else from the
    /// string resources the parts registered with ResourceService; a key that has no text (such as
    /// an exception message) is shown as it is.
    /// </summary>
    public class LocalizeManager
    {
        private static readonly LocalizeManager instance = new LocalizeManager();
        private static readonly ResourceManager resources = new ResourceManager(
            "Fenvevo.Device.Applications.CommonDeviceProperties.LocalizeManager", typeof(LocalizeManager).Assembly);

        public static LocalizeManager Instance
        {
            get { return instance; }
        }

        public static string GetLocalized(string key)
        {
            if (String.IsNullOrEmpty(key))
                return key;
            string text = null;
            try
            {
                text = resources.GetString(key, CultureInfo.CurrentUICulture);
            }
            catch (MissingManifestResourceException)
            {
            }
            return text ?? ICSharpCode.Core.ResourceService.GetString(key);
        }

        public string getLocalized(string key)
        {
            return GetLocalized(key);
        }

        /// <summary>
        /// Pairs each value with its text; a null value stays null.
        /// </summary>
        public IList<LocalizedString> getLocalizedObjectsList(IEnumerable values)
        {
            List<LocalizedString> list = new List<LocalizedString>();
            if (values != null)
            {
                foreach (object value in values)
                {
                    list.Add(value == null ? null : new LocalizedString(value.ToString()));
                }
            }
            return list;
        }

        /// <summary>
        /// Fills the combo box with the localized values, shown by their localized text, and selects
        /// the one whose original text is selected; nothing is selected when no value matches. The
        /// box's SelectedValue is the original text of the selected value.
        /// </summary>
        public void setComboBoxValues(ComboBox comboBox, IEnumerable values, object selected)
        {
            List<LocalizedString> list = (List<LocalizedString>)getLocalizedObjectsList(values);
            // the selection goes straight from the list's first entry to the value's (a section's handler reads the selected item)
            int index = selected == null ? -1 : list.FindIndex(item => item != null && item.Original == selected.ToString());
            comboBox.DisplayMember = "Localized";
            comboBox.ValueMember = "Original";
            comboBox.DataSource = list;
            comboBox.SelectedIndex = index;
        }
    }
}
