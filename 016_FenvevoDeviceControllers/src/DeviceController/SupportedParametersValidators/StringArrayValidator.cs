/*
 * Accepts a collection of strings when at least one entry of SupportedParameters contains every
 * non-empty string in it; null or empty strings are ignored.
 */
using System.Collections;
using System.Linq;

namespace Fenvevo.Device.Controllers.DeviceController.SupportedParametersValidators
{
    class StringArrayValidator : SupportedParametersBaseValidator
    {
        public override bool IsValid(object value)
        {
            var values = value as IEnumerable;

            return SupportedParameters.Any(pr =>
            {
                foreach (string val in values)
                {
                    // For example, ["A", ""] passes if some entry's value contains "A". An empty
                    // collection passes whenever SupportedParameters has any entry, and none pass
                    // when it has none.
                    if (!string.IsNullOrEmpty(val) && !pr.Value.Contains(val))
                    {
                        return false;
                    }
                }
                return true;
            });
        }
    }
}//end of namespace
