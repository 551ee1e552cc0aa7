using System;
using System.Collections.Generic;

namespace Fenvevo.Device.Applications.CommonDeviceProperties
{
    /// <summary>
    /// The on/off values that sections have shown, so that a section can follow a switch that
    /// another section shows (027's VisibleSignature is forced off while 60294 is on).
    /// </summary>
    public static class InterSectionalDependence
    {
        private static readonly Dictionary<int, bool> values = new Dictionary<int, bool>();

        /// <summary>
        /// Notes a shown value: "On", true or a nonzero number is on.
        /// </summary>
        internal static void Record(int propertyId, object value)
        {
            bool on;
            if (value is bool)
                on = (bool)value;
            else if (value is string)
                on = String.Equals((string)value, "On", StringComparison.OrdinalIgnoreCase);
            else if (value is IConvertible)
            {
                try { on = Convert.ToDecimal(value) != 0; }
                catch (FormatException) { return; }
                catch (InvalidCastException) { return; }
                catch (OverflowException) { return; }
            }
            else
                return;
            lock (values)
                values[propertyId] = on;
        }

        public static bool IsPropertyOn(int propertyId)
        {
            bool on;
            lock (values)
                return values.TryGetValue(propertyId, out on) && on;
        }
    }
}
