/*
 * Names the five interval strings that ReportEmailSetting stores in ScheduledReportInterval, and
 * offers one static test per string.
 */
using System;
using Fenvevo.Device.Controllers.DeviceController;

namespace Fenvevo.Device.Controllers.DeviceController.Types
{
    public sealed class ScheduledReportIntervalHelper
    {
        #region Constance of ScheduleReportInterval String

        public const string None = "None";
        public const string Month = "Monthly";
        public const string Week = "Weekly";
        public const string Day = "Daily";
        public const string Time = "Hourly";

        #endregion

        #region Static method

        /// <summary>
        /// Each test is an ordinal, case-sensitive match, so "daily" is not Daily. Calling one with
        /// a null string throws NullReferenceException, because Equals is called on the argument.
        /// </summary>
        public static bool IsNone(string reportInterval)
        {
            return reportInterval.Equals(None);
        }

        public static bool IsMonth(string reportInterval)
        {
            return reportInterval.Equals(Month);
        }

        public static bool IsWeek(string reportInterval)
        {
            return reportInterval.Equals(Week);
        }

        public static bool IsDay(string reportInterval)
        {
            return reportInterval.Equals(Day);
        }

        public static bool IsTime(string reportInterval)
        {
            return reportInterval.Equals(Time);
        }

        #endregion
    }
}
