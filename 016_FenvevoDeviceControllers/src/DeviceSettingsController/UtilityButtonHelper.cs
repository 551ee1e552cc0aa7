namespace Fenvevo.Device.Controllers.DeviceSettingsController
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Utility Button helper.
    /// </summary>
    internal sealed class UtilityButtonHelper
    {
        private static readonly int[] AllUtilityButtonsId = new int[]
        {
            30303,
            30304,
            30305,
            30306,
            30307,
            30308,
            30309,
            30310,
            30316
        };

        /// <summary>
        /// Updates list of utility buttons taking into account absence of some buttons in the request.
        /// </summary>
        /// <param name="allProperties">All Utility Button properties to validate.</param>
        public static void Validate(Dictionary<KmwsDeviceController.KmwsProperty, object> allProperties)
        {
            // Collects only the utility button properties; all of them are later set to one shared
            // value list.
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

            if (utilityButtonProps.Count > 0)
            {
                // The value list is read from the first matching property only, so all utility
                // button properties are assumed to carry the same list.
                List<string> currentPropertyValues = GetInputValues(utilityButtonProps);

                RemoveUnsupportedValues(currentPropertyValues, presentIds);

                SyncUtilityProperties(utilityButtonProps, currentPropertyValues);
            }
        }

        private static List<string> GetInputValues(IList<KeyValuePair<KmwsDeviceController.KmwsProperty, object>> utilityProperties)
        {
            List<string> currentPropertyValues = new List<string>();
            // A value that is not a collection yields an empty list, which then clears every
            // property in the sync step.
            ICollection utilityPropertiesValues = utilityProperties[0].Value as ICollection;
            if (utilityPropertiesValues != null)
            {
                currentPropertyValues.AddRange(utilityPropertiesValues.Cast<string>());
            }

            return currentPropertyValues;
        }

        private static void RemoveUnsupportedValues(ICollection<string> values, IEnumerable<int> existedId)
        {
            // Ids missing from the request count as absent; their button names are dropped from
            // the list.
            var absentIds = AllUtilityButtonsId.Except(existedId).ToList();
            // "PROGRAM" is removed only when both 30307 and 30316 are absent, so either one alone
            // keeps it.
            if (absentIds.Contains(30307)
                && absentIds.Contains(30316))
            {
                // Remove drops only the first occurrence, so a duplicated name would stay once.
                values.Remove("PROGRAM");
            }

            foreach (int absentId in absentIds)
            {
                // 30307 and 30316 have no single case because they are handled together above.
                switch (absentId)
                {
                    case 30303:
                        {
                            values.Remove("STATUS");
                            break;
                        }

                    case 30304:
                        {
                            values.Remove("HELP");
                            break;
                        }

                    case 30305:
                        {
                            values.Remove("LANGUAGE");
                            break;
                        }

                    case 30306:
                        {
                            values.Remove("ACCESSIBILITY");
                            break;
                        }

                    case 30308:
                        {
                            values.Remove("DIGITAL_NOTE");
                            break;
                        }

                    case 30309:
                        {
                            values.Remove("SYSTEM");
                            break;
                        }

                    case 30310:
                        {
                            values.Remove("REFERENCE");
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Overwrites each property's list in place, so callers holding these lists see the new
        /// contents.
        /// </summary>
        private static void SyncUtilityProperties(IEnumerable<KeyValuePair<KmwsDeviceController.KmwsProperty, object>> utilityButtonProps, List<string> values)
        {
            foreach (KeyValuePair<KmwsDeviceController.KmwsProperty, object> prop in utilityButtonProps)
            {
                IList utilityPropertiesValues = prop.Value as IList;
                if (utilityPropertiesValues != null)
                {
                    // Values that are not an IList are left untouched.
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
