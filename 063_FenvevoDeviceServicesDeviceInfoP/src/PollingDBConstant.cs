/*
 * Holds string constants for database names, in three groups, each a TBL_ value followed by COL_
 * values, so each name is spelled in one place.
 */
namespace Fenvevo.Device.Services.DeviceInfoPolling
{
    /// <summary>
    /// The class has no access modifier, so it is internal and only code in the same assembly can
    /// read these constants.
    /// </summary>
    class PollingDBConstant
    {
        /// <summary>
        /// Each member is const, so its value is compiled into every place that uses it, and
        /// changing a string means rebuilding that code too.
        /// </summary>
        public const string TBL_DEV_POLLING_DATA = "DEV_POLLING_DATA";
        public const string COL_POLLING_ID = "POLLING_ID";
        public const string COL_POLLING_NAME = "POLLING_NAME";
        public const string COL_POLLING_DESC = "POLLING_DESC";
        public const string COL_ENABLE = "ENABLE";
        public const string COL_START_TIME = "START_TIME";
        public const string COL_END_TIME = "END_TIME";
        public const string COL_CYCLE_DURATION = "CYCLE_DURATION";
        public const string COL_CYCLE_UNIT = "CYCLE_UNIT";
        public const string COL_CRON_EXPRESSION = "CRON_EXPRESSION";

        public const string TBL_DEV_POLLING_ENTRY = "DEV_POLLING_ENTRY";
        public const string COL_DEVICE_ID = "DEVICE_ID";
        public const string COL_SCHEDULE_INDEX = "SCHEDULE_INDEX";
        public const string COL_USE_DEFAULT_SCHEDULE = "USE_DEFAULT_SCHEDULE";
        public const string COL_LAST_POLLING = "LAST_POLLING";

        public const string TBL_DEV_POLLING_PROPERTY = "DEV_POLLING_PROPERTY";
        public const string COL_PROPERTY_ID = "PROPERTY_ID";
        public const string COL_IDPARAM = "IDPARAM";
    }
}
