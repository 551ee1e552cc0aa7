/*
 * Names the seven days as fixed English strings and offers one exact-match test per day.
 */
namespace Fenvevo.Device.Controllers.DeviceController.Types
{
    public sealed class DayOfWeekHelper
    {
        /// <summary>
        /// These are const, so other assemblies copy the values in when compiled; changing one here
        /// needs those callers rebuilt.
        /// </summary>
        public const string Sunday    = "Sunday";
        public const string Monday    = "Monday";
        public const string Tuesday   = "Tuesday";
        public const string Wednesday = "Wednesday";
        public const string Thursday  = "Thursday";
        public const string Friday    = "Friday";
        public const string Saturday  = "Saturday";

        /// <summary>
        /// Equals is ordinal and case-sensitive, so "sunday" or " Sunday" gives false; a null
        /// argument throws instead of returning false, since Equals is called on it.
        /// </summary>
        public static bool IsSunday(string dayOfWeek)
        {
            return dayOfWeek.Equals(Sunday);
        }

        public static bool IsMonday(string dayOfWeek)
        {
            return dayOfWeek.Equals(Monday);
        }

        public static bool IsTuesday(string dayOfWeek)
        {
            return dayOfWeek.Equals(Tuesday);
        }

        public static bool IsWednesday(string dayOfWeek)
        {
            return dayOfWeek.Equals(Wednesday);
        }

        public static bool IsThursday(string dayOfWeek)
        {
            return dayOfWeek.Equals(Thursday);
        }

        public static bool IsFriday(string dayOfWeek)
        {
            return dayOfWeek.Equals(Friday);
        }

        public static bool IsSaturday(string dayOfWeek)
        {
            // Same rules as the other six checks.
            return dayOfWeek.Equals(Saturday);
        }
    }
}
