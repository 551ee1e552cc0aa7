using System;
using Fenvevo.Core.Services.Soap.DeviceInformationManagement.DeviceControl;

namespace FunctionManagement.Controller.Soap.Mapper
{
    /// <summary>
    /// Converts between DateTime and the device's date fields, which count years from 1900 and
    /// months from zero.
    /// </summary>
    internal sealed class DateTimeEntryMapper : MapperBase<DateTime?, DATE_TIME_ENTRY>
    {
        #region default constants

        /// <summary>
        /// Device year 124 is 2024, and device month 0 is January.
        /// </summary>
        public const int YearDelta = 1900;
        public const int MonthDelta = 1;

        #endregion

        #region interface implementations

        /// <summary>
        /// Initializes mapping
        /// </summary>
        protected override void InitMapping()
        {
            // Do nothing
        }

        /// <summary>
        /// Maps data object to soap object
        /// </summary>
        /// <param name="data">Data object to map</param>
        /// <returns>Mapped data</returns>
        public override DATE_TIME_ENTRY ToSoapData(DateTime? data)
        {
            // A null input maps to null, so no entry is sent.
            DATE_TIME_ENTRY res = null;

            if (data != null)
            {
                res = new DATE_TIME_ENTRY
                {
                    second = data.Value.Second,
                    minute = data.Value.Minute,
                    hour = data.Value.Hour,
                    day = data.Value.Day,
                    month = data.Value.Month - MonthDelta,
                    year = data.Value.Year - YearDelta,
                    wday = (int) data.Value.DayOfWeek,
                    yday = data.Value.DayOfYear,
                    time_zone = (int) data.Value.Kind
                };
            }

            return res;
        }

        /// <summary>
        /// Maps soap object to data object
        /// </summary>
        /// <param name="soap">Soap object to map</param>
        /// <returns>Mapped data</returns>
        public override DateTime? ToDataObject(DATE_TIME_ENTRY soap)
        {
            // Weekday, day of year and time zone are ignored on the way back, and the result
            // always has an unspecified Kind. A null entry throws here.
            return new DateTime(soap.year + YearDelta, soap.month + MonthDelta, soap.day, soap.hour, soap.minute, soap.second);
        }

        #endregion
    }
}
