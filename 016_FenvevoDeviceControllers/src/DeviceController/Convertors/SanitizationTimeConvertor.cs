/*
 * Splits a device date-time into year, month, day or hour according to the property ID, and
 * rebuilds it from four separate UI calls. The parts stored by Ui2Vo live in static fields shared
 * by every instance, so the year, month and day calls must come before the time call. Only the
 * time call assembles and returns the DateTime; the other calls return DateTime.MinValue.
 */
using Fenvevo.Core;
using static Fenvevo.Device.Controllers.DeviceSettingsController.KmwsDeviceController;
using log4net;
using System;
using System.Xml;

namespace Fenvevo.Device.Controllers.DeviceController.Convertors
{
    internal class SanitizationTimeConvertor : IPropertyConvertor
    {
        private const int ClearDateYearPropertyId = 60046;
        private const int ClearDateMonthPropertyId = 60047;
        private const int ClearDateDayPropertyId = 60048;
        private const int ClearDateTimePropertyId = 60049;

        private KmwsProperty kmwsProperty;
        /// <summary>
        /// These start at 0, which the DateTime constructor rejects, so a time call made before the
        /// year, month and day calls throws ArgumentOutOfRangeException.
        /// </summary>
        private static int year = 0;
        private static int month = 0;
        private static int day = 0;
        private static int hour = 0;
        private static ILog log = LogManager.GetLogger("fenvevo.log");

        public void Initialize(XmlNodeList convertorData, KmwsProperty kmwsProperty)
        {
            this.kmwsProperty = kmwsProperty;
            log.Debug("Initializing SanitizationConvertor");
        }

        public object Vo2Ui(object value)
        {
            // The value's text is parsed under the current culture, and text that cannot be parsed
            // throws FormatException.
            DateTime temp = DateTime.Parse(value.ToString());
            switch (kmwsProperty.ID)
            {
                case ClearDateYearPropertyId:
                    return temp.Year;
                case ClearDateMonthPropertyId:
                    return temp.Month;
                case ClearDateDayPropertyId:
                    return temp.Day;
                // The time property carries only the hour, so minutes are dropped.
                case ClearDateTimePropertyId:
                    return temp.Hour;
                default:
                    return temp;
            }
        }

        public object Ui2Vo(object value)
        {
            DateTime temp = DateTime.MinValue;
            switch (kmwsProperty.ID)
            {
                case ClearDateYearPropertyId:
                    // The UI value must be a boxed int. A null value keeps the part stored
                    // earlier.
                    if (value != null)
                        year = (int)value;
                    break;
                case ClearDateMonthPropertyId:
                    if (value != null)
                        month = (int)value;
                    break;
                case ClearDateDayPropertyId:
                    if (value != null)
                        day = (int)value;
                    break;
                case ClearDateTimePropertyId:
                    if (value != null)
                    {
                        hour = (int)value;
                        // Minutes and seconds are always zero, so hour 14 with the stored parts
                        // gives 14:00:00 on that day.
                        temp = new DateTime(year, month, day, hour, 0, 0);
                    }
                    break;
            }
            return temp;
        }
    }
}
