/*
 * Maps date-time entries between the SOAP panel-settings form and the application type. The year
 * is shifted by 1900 and the month by one, and every other field is copied as is. One shared
 * instance is created on the first read of Convertor.
 */
namespace Fenvevo.Device.Controllers.DeviceController.Convertors
{
    public sealed class DateTimeEntryConvertor
    {
        public const int YearDelta = 1900;
        public const int MonthDelta = 1;

        private static DateTimeEntryConvertor _converter;
        public static DateTimeEntryConvertor Convertor
        {
            get 
            {
                if (_converter ==null)
                {
                    _converter = new DateTimeEntryConvertor();
                }

                return _converter;
            }
        }

        /// <summary>
        /// For example, a service entry with year 124 and month 0 becomes year 2024, month 1, while
        /// day, time, yday, wday, DST and time zone pass through unchanged.
        /// </summary>
        public Fenvevo.Device.Controllers.DeviceController.Types.DateTimeEntry ToApplication(Fenvevo.Device.Controllers.SOAP.PanelSettings.DATE_TIME_ENTRY entry)
        {
            return new Fenvevo.Device.Controllers.DeviceController.Types.DateTimeEntry(entry.year + YearDelta, entry.month + 1, entry.day,
                entry.hour, entry.minute, entry.second, entry.yday, entry.wday, entry.is_dst, entry.time_zone);
        }

        /// <summary>
        /// This reverses ToApplication, so application year 2024, month 12 goes out as service year
        /// 124, month 11.
        /// </summary>
        public Fenvevo.Device.Controllers.SOAP.PanelSettings.DATE_TIME_ENTRY ToService(Fenvevo.Device.Controllers.DeviceController.Types.DateTimeEntry entry)
        {
            return new Fenvevo.Device.Controllers.SOAP.PanelSettings.DATE_TIME_ENTRY
            {
                year = entry.Year - YearDelta,
                month = entry.Month - 1,
                day = entry.Day,
                hour = entry.Hour,
                minute = entry.Minute,
                second = entry.Second,
                yday = entry.Yday,
                wday = entry.Wday,
                is_dst = entry.IsDst,
                time_zone = entry.TimeZone
            };
        }
    }
}
