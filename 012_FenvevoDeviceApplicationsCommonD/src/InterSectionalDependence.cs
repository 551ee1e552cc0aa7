using System;
using System.Collections.Generic;

namespace Fenvevo.Device.Applications.CommonDeviceProperties
{
    /// <summary>
    /// The On/Off states that sections of one dialog share (044's AirPrint and wireless IPv4 sections):
    /// a value bit and an availability bit per related property, in the order of relatedProps, and the
    /// states other sections publish by property id (the wireless auto-IP 10524); and the on/off values
    /// that sections have shown, so that a section can follow a switch that another section shows
    /// (027's VisibleSignature is forced off while 60294 is on).
    /// </summary>
    public static class InterSectionalDependence
    {
        /// <summary>
        /// AirPrint's hidden prerequisites, in the order of 048's AirPrintSectionEntBuilder: 10200 chooses
        /// which of 5076 and 10093 is left as it is (SetInitialBitMask of the AirPrint section).
        /// </summary>
        public static readonly int[] relatedProps = { 10200, 5076, 10093, 10017, 10005 };

        private const int Selector = 10200;

        private static int availableBitMap;
        private static readonly Dictionary<int, bool> published = new Dictionary<int, bool>();
        private static readonly Dictionary<int, bool> shown = new Dictionary<int, bool>();

        public static int ValuesBitMap { get; set; }

        /// <summary>
        /// Forgets every state: a new dialog starts from its own device's values.
        /// </summary>
        public static void Reset()
        {
            ValuesBitMap = 0;
            availableBitMap = 0;
            published.Clear();
        }

        private static int Bit(int propertyId)
        {
            int index = Array.IndexOf(relatedProps, propertyId);
            return index < 0 ? 0 : 1 << index;
        }

        public static void setValueToBitMap(int propertyId, bool on)
        {
            ValuesBitMap = on ? ValuesBitMap | Bit(propertyId) : ValuesBitMap & ~Bit(propertyId);
        }

        public static void setValueToAvaliableBitMap(int propertyId, bool available)
        {
            availableBitMap = available ? availableBitMap | Bit(propertyId) : availableBitMap & ~Bit(propertyId);
        }

        public static void SetPropertyValue(int propertyId, bool on)
        {
            if (Bit(propertyId) != 0)
                setValueToBitMap(propertyId, on);
            else
                published[propertyId] = on;
        }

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
            lock (shown)
                shown[propertyId] = on;
        }

        public static bool IsPropertyOn(int propertyId)
        {
            int bit = Bit(propertyId);
            if (bit != 0)
                return (ValuesBitMap & bit) != 0;
            bool on;
            if (published.TryGetValue(propertyId, out on))
                return on;
            lock (shown)
                return shown.TryGetValue(propertyId, out on) && on;
        }

        /// <summary>
        /// True when every available prerequisite is On (but the selector and the one it leaves as it
        /// is) and no state another section published is Off.
        /// </summary>
        public static bool IsDepPropertyOn()
        {
            int kept = IsPropertyOn(Selector) ? 5076 : 10093;
            bool any = false;
            foreach (int propertyId in relatedProps)
            {
                if (propertyId == Selector || propertyId == kept || (availableBitMap & Bit(propertyId)) == 0)
                    continue;
                any = true;
                if (!IsPropertyOn(propertyId))
                    return false;
            }
            foreach (bool on in published.Values)
                if (!on)
                    return false;
            return any;
        }
    }
}
