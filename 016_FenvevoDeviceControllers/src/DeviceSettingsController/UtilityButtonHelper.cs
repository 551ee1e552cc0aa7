/*
 * Prunes the utility button names carried by a request so that buttons whose properties are absent
 * from the request are dropped, then writes the pruned list back into each utility button property
 * that is present. Validate collects the matching properties and their IDs, GetInputValues reads
 * the names from the first of them, RemoveUnsupportedValues strips names tied to absent IDs, and
 * SyncUtilityProperties overwrites each property's list. The lists are changed in place, so the
 * caller's dictionary sees the result.
 */
namespace Fenvevo.Device.Controllers.DeviceSettingsController
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using Fenvevo.Device.Services.DeviceSettings;

    /// <summary>
    /// Utility Button helper.
    /// </summary>
    internal sealed class UtilityButtonHelper
    {
        /// <summary>
        /// IDs that count as utility button properties; an ID in this array but missing from the
        /// request is treated as absent.
        /// </summary>
        private static readonly int[] AllUtilityButtonsId = new int[]
        {
            UIProperty.KMWS_PANEL_CUSTOMIZE_UTILITY_BUTTON_STATUS,
            UIProperty.KMWS_PANEL_CUSTOMIZE_UTILITY_BUTTON_HELP,
            UIProperty.KMWS_PANEL_CUSTOMIZE_UTILITY_BUTTON_LANGUAGE,
            UIProperty.KMWS_PANEL_CUSTOMIZE_UTILITY_BUTTON_UNIVERSAL_MODE,
            UIProperty.KMWS_PANEL_CUSTOMIZE_UTILITY_BUTTON_PROGRAM,
            UIProperty.KMWS_PANEL_CUSTOMIZE_UTILITY_BUTTON_DIGITAL_NOTE,
            UIProperty.KMWS_PANEL_CUSTOMIZE_UTILITY_BUTTON_SYSTEM_MENU,
            UIProperty.KMWS_PANEL_CUSTOMIZE_UTILITY_BUTTON_DEVICE_INFORMATION,
            30316
        };

        /// <summary>
        /// Updates list of utility buttons taking into account absence of some buttons in the request.
        /// </summary>
        /// <param name="allProperties">All Utility Button properties to validate.</param>
        public static void Validate(Dictionary<KmwsDeviceController.KmwsProperty, object> allProperties)
        {
            List<KeyValuePair<KmwsDeviceController.KmwsProperty, object>> utilityButtonProps = new List<KeyValuePair<KmwsDeviceController.KmwsProperty, object>>();
            List<int> presentIds = new List<int>();
            foreach (KeyValuePair<KmwsDeviceController.KmwsProperty, object> property in allProperties)
            {
                // Adding only "Utility Button" properties.
                if (AllUtilityButtonsId.Contains(property.Key.ID))
                {
                    utilityButtonProps.Add(property);
                    presentIds.Add(property.Key.ID);
                }
            }

            // With no utility button properties in the request nothing is read or changed.
            if (utilityButtonProps.Count > 0)
            {
                List<string> currentPropertyValues = GetInputValues(utilityButtonProps);

                // The order matters: names are pruned on a separate copy before any property list
                // is cleared.
                RemoveUnsupportedValues(currentPropertyValues, presentIds);

                SyncUtilityProperties(utilityButtonProps, currentPropertyValues);
            }
        }

        private static List<string> GetInputValues(IList<KeyValuePair<KmwsDeviceController.KmwsProperty, object>> utilityProperties)
        {
            // A new list is filled so that clearing the property lists later does not also empty
            // the source names.
            List<string> currentPropertyValues = new List<string>();
            // Only the first matching property in dictionary order supplies the names; if its
            // value is not an ICollection the list stays empty and every property list is later
            // cleared.
            ICollection utilityPropertiesValues = utilityProperties[0].Value as ICollection;
            if (utilityPropertiesValues != null)
            {
                // Cast throws InvalidCastException if an element is not a string.
                currentPropertyValues.AddRange(utilityPropertiesValues.Cast<string>());
            }

            return currentPropertyValues;
        }

        private static void RemoveUnsupportedValues(ICollection<string> values, IEnumerable<int> existedId)
        {
            // Example: a request with only the STATUS and HELP IDs leaves seven absent IDs, so
            // LANGUAGE, ACCESSIBILITY, DIGITAL_NOTE, SYSTEM, REFERENCE and PROGRAM are all
            // removed.
            var absentIds = AllUtilityButtonsId.Except(existedId).ToList();
            // PROGRAM is kept if either the PROGRAM ID or 30316 is present; it is dropped only
            // when both are absent, which is why neither has a case in the switch below.
            if (absentIds.Contains(UIProperty.KMWS_PANEL_CUSTOMIZE_UTILITY_BUTTON_PROGRAM)
                && absentIds.Contains(30316))
            {
                values.Remove("PROGRAM");
            }

            foreach (int absentId in absentIds)
            {
                // Remove drops only the first occurrence of a name, so a duplicated name keeps its
                // other copies.
                switch (absentId)
                {
                    case UIProperty.KMWS_PANEL_CUSTOMIZE_UTILITY_BUTTON_STATUS:
                        {
                            values.Remove("STATUS");
                            break;
                        }

                    case UIProperty.KMWS_PANEL_CUSTOMIZE_UTILITY_BUTTON_HELP:
                        {
                            values.Remove("HELP");
                            break;
                        }

                    case UIProperty.KMWS_PANEL_CUSTOMIZE_UTILITY_BUTTON_LANGUAGE:
                        {
                            values.Remove("LANGUAGE");
                            break;
                        }

                    case UIProperty.KMWS_PANEL_CUSTOMIZE_UTILITY_BUTTON_UNIVERSAL_MODE:
                        {
                            values.Remove("ACCESSIBILITY");
                            break;
                        }

                    case UIProperty.KMWS_PANEL_CUSTOMIZE_UTILITY_BUTTON_DIGITAL_NOTE:
                        {
                            values.Remove("DIGITAL_NOTE");
                            break;
                        }

                    case UIProperty.KMWS_PANEL_CUSTOMIZE_UTILITY_BUTTON_SYSTEM_MENU:
                        {
                            values.Remove("SYSTEM");
                            break;
                        }

                    case UIProperty.KMWS_PANEL_CUSTOMIZE_UTILITY_BUTTON_DEVICE_INFORMATION:
                        {
                            values.Remove("REFERENCE");
                            break;
                        }
                }
            }
        }

        private static void SyncUtilityProperties(IEnumerable<KeyValuePair<KmwsDeviceController.KmwsProperty, object>> utilityButtonProps, List<string> values)
        {
            foreach (KeyValuePair<KmwsDeviceController.KmwsProperty, object> prop in utilityButtonProps)
            {
                // Values that are not an IList are left untouched.
                IList utilityPropertiesValues = prop.Value as IList;
                if (utilityPropertiesValues != null)
                {
                    // Clearing then re-adding replaces the contents while keeping the same list
                    // object the dictionary holds.
                    utilityPropertiesValues.Clear();
                    foreach (var value in values)
                    {
                        utilityPropertiesValues.Add(value);
                    }
                }
            }
        }
    }
}
