namespace Fenvevo.Device.Controllers.DeviceController.Types
{
    /// <summary>
    /// A calendar time of the device (DateTimeEntryConvertor): year and month as on a calendar, the
    /// day of the year and of the week, the daylight saving flag and the time zone as the device sends them.
    /// </summary>
    public class DateTimeEntry
    {
        public DateTimeEntry(int year, int month, int day, int hour, int minute, int second, int yday, int wday, int isDst, int timeZone)
        {
            Year = year;
            Month = month;
            Day = day;
            Hour = hour;
            Minute = minute;
            Second = second;
            Yday = yday;
            Wday = wday;
            IsDst = isDst;
            TimeZone = timeZone;
        }

        public int Year { get; private set; }
        public int Month { get; private set; }
        public int Day { get; private set; }
        public int Hour { get; private set; }
        public int Minute { get; private set; }
        public int Second { get; private set; }
        public int Yday { get; private set; }
        public int Wday { get; private set; }
        public int IsDst { get; private set; }
        public int TimeZone { get; private set; }

        /// <summary>The calendar time as a DateTime (053's message board list shows its date).</summary>
        public System.DateTime DateTime
        {
            get { return new System.DateTime(Year, Month, Day, Hour, Minute, Second); }
        }

        /// <summary>
        /// Takes the calendar time of a DateTime (053's message board stamps an edited message with
        /// the time it was changed): the day of the year from 0, the day of the week from Sunday 0;
        /// the time zone stays as it was.
        /// </summary>
        public void SetDateTimeEntry(System.DateTime time)
        {
            Year = time.Year;
            Month = time.Month;
            Day = time.Day;
            Hour = time.Hour;
            Minute = time.Minute;
            Second = time.Second;
            Yday = time.DayOfYear - 1;
            Wday = (int)time.DayOfWeek;
            IsDst = time.IsDaylightSavingTime() ? 1 : 0;
        }
    }
}
