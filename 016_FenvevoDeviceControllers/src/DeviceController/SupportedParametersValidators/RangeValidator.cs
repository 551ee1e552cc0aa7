/*
 * Checks an integer value against each supported-parameter entry whose first two strings parse as
 * a minimum and a maximum. The value fails if it lies outside any such range. Values that are null
 * or not integers are accepted, and entries with fewer than two items or unparsable bounds are
 * ignored.
 */
using System;
using System.Linq;

namespace Fenvevo.Device.Controllers.DeviceController.SupportedParametersValidators
{
    internal class RangeValidator : SupportedParametersBaseValidator
    {
        public override bool IsValid(object value)
        {
            int intValue;

            if (value == null || !int.TryParse(value.ToString(), out intValue))
            {
                return true;
            }

            foreach (var setting in SupportedParameters)
            {
                if (setting.Value == null || setting.Value.Count < 2)
                    continue;

                int min;
                int max;

                if (int.TryParse(setting.Value[0], out min) &&
                    int.TryParse(setting.Value[1], out max))
                {
                    // Both bounds are inclusive. Example: entries [1, 10] and [5, 20] reject 3,
                    // because 3 < 5, and accept 5.
                    if (intValue > max ||
                        intValue < min)
                    {
                        return false;
                    }
                }
            }

            return true;
        }
    }
}
