/*
 * Keeps a map from property ID to its allowed values as strings, and uses it to fill report-email
 * editors. A list fills a combo box, the first two entries set a numeric range, or the entries
 * decide which tagged check boxes are enabled. Init must be called before any other member except
 * ContainsValues.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Fenvevo.Device.Applications.CommonDeviceProperties;
using Fenvevo.Device.Applications.SystemSettings.Properties;
using log4net;

namespace Fenvevo.Device.Applications.SystemSettings.Gui
{
    public sealed class ReportEmailSupportedValues
    {
        private static readonly ILog _logger = LogManager.GetLogger("fenvevo.log");

        /// <summary>
        /// Holds the dictionary passed to Init, not a copy, so changes the caller makes later are
        /// seen here.
        /// </summary>
        private Dictionary<int, List<string>> _supportedPropertyValues;

        public bool ContainsValues
        {
            get
            {
                // Returns false both before Init and when Init was given an empty map.
                return _supportedPropertyValues != null && _supportedPropertyValues.Count > 0;
            }
        }

        public void Init(Dictionary<int, List<string>> propertySupportedValues)
        {
            _supportedPropertyValues = propertySupportedValues;
        }

        public IEnumerable<string> GetScheduledReportIntervalValues()
        {
            // Uses the indexer directly, so a missing ID throws instead of returning an empty
            // list.
            return _supportedPropertyValues[(int)Property.eScheduledReportInterval];
        }

        public IEnumerable<string> GetScheduledDayOfWeekValues()
        {
            return _supportedPropertyValues[(int)Property.eScheduledDayOfWeek];
        }

        public void RenderComboboxValue(ComboBox comboBox, int id, string selectedItem)
        {
            try
            {
                if (_supportedPropertyValues.ContainsKey(id))
                {
                    var items = _supportedPropertyValues[id];
                    // A null selection defaults to the first allowed item. An empty list keeps
                    // null.
                    if (selectedItem == null && items.Count > 0)
                    {
                        selectedItem = items[0];
                    }

                    LocalizeManager.Instance.setComboBoxValues(comboBox, items, selectedItem);
                }
            }
            catch (Exception ex)
            {
                // Errors, including a call before Init, are logged and swallowed, so the combo box
                // keeps its previous contents.
                _logger.Error(string.Format(
                        "ReportEmailSupportedValues::RenderComboboxValue. Exception was caused with '{0}' property ID",
                        id),
                    ex);
            }
        }

        public void RenderNumericUpDownValue(NumericUpDown numericUpDown, int id)
        {
            try
            {
                if (_supportedPropertyValues.ContainsKey(id))
                {
                    var items = _supportedPropertyValues[id];
                    // Reads the entries as [minimum, maximum]. For example, ["1", "30"] gives a
                    // range of 1 to 30 in steps of 1. Decimal.Parse uses the current culture. If
                    // the maximum fails to parse, the minimum has already been changed.
                    numericUpDown.Minimum = Decimal.Parse(items[0]);
                    numericUpDown.Maximum = Decimal.Parse(items[1]);
                    numericUpDown.Increment = Decimal.One;
                }
            }
            catch (Exception ex)
            {
                _logger.Error(string.Format(
                        "ReportEmailSupportedValues::RenderNumericUpDownValue. Exception was caused with '{0}' property ID",
                        id),
                    ex);
            }
        }

        public void EnableSupportedCheckBoxes(Panel parentPanel, int id)
        {
            if (_supportedPropertyValues.ContainsKey(id))
            {
                var items = _supportedPropertyValues[id];
                if (items != null)
                {
                    // Checks only direct children of the panel. Check boxes without a Tag are left
                    // as they are.
                    foreach (Control control in parentPanel.Controls)
                    {
                        if (control is CheckBox && control.Tag != null)
                        {
                            // A check box is enabled only if its tag text matches one of the
                            // allowed strings exactly.
                            control.Enabled = items.Contains(control.Tag.ToString());
                        }
                    }
                }
            }
            else
            {
                // A missing ID is only logged, and the check boxes keep their current Enabled
                // state. Unlike the render methods, this method has no try block.
                _logger.ErrorFormat(
                    "ReportEmailSupportedValues::EnableSupportedCheckBoxes. SupportedPropertyValues don't contain \"{0}\" key",
                    id);
            }
        }
    }
}
