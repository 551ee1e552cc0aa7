/*
 * Converts the maintenance mail sending schedule between the device's SOAP entry and the UI's
 * MaintenanceMailSendingIntervalSetting. Vo2Ui copies each part only when its block is present or
 * its Specified flag is set. Ui2Vo always builds the month and week blocks, marks them specified,
 * and then stores the time in the one block chosen by the interval string. The two GetMonths
 * overloads and the two GetScheduledIntervalTime overloads are the read and write halves of the
 * same mappings. In both, the names "Monthly", "Weekly" and "Daily" decide where the time lives.
 * Initialize does nothing, so no state is kept between calls.
 */
using System.Xml;
using Fenvevo.Device.Controllers.SOAP.DeviceSettingsSystem;
using Fenvevo.Device.Controllers.DeviceController.Types;
using KmwsDeviceController = Fenvevo.Device.Controllers.DeviceSettingsController.KmwsDeviceController;

namespace Fenvevo.Device.Controllers.DeviceController.Convertors
{
    internal class MaintenanceMailSendingIntervalConvertor : IPropertyConvertor
    {
        #region IPropertyConvertor Members

        public void Initialize(XmlNodeList convertorData, KmwsDeviceController.KmwsProperty torlelinProperty)
        {
        }

        /// <summary>
        /// Returns null unless the value is a MAIL_SENDING_INTERVAL_SETTING_ENTRY. Absent or
        /// unspecified parts leave their defaults in the result, so a missing week block leaves
        /// ScheduledDayOfWeek unset.
        /// </summary>
        public object Vo2Ui(object value)
        {
            var settings = value as MAIL_SENDING_INTERVAL_SETTING_ENTRY;
            if (settings == null)
                return null;

            var result = new MaintenanceMailSendingIntervalSetting();

            // Set first because GetScheduledIntervalTime below uses this mapped interval string to
            // choose which block the time is read from.
            result.ScheduledReportInterval = StaticMapperHelper.ScheduledReportIntervalMapper.ToDataObject(settings.interval_type);

            if (settings.interval_for_month != null)
            {
                result.ScheduledMonths = GetMonths(settings.interval_for_month.target_month);
                if (settings.interval_for_month.mail_sending_dateSpecified == true)
                    result.ScheduledDayOfMonth = (uint)settings.interval_for_month.mail_sending_date;
            }
            if (settings.interval_for_week != null)
            {
                result.ScheduledDayOfWeek = StaticMapperHelper.DayOfWeekMapper.ToDataObject(settings.interval_for_week.mail_sending_date);
            }

            result.ScheduledTime = GetScheduledIntervalTime(settings, result.ScheduledReportInterval);

            // The hourly value is independent of the interval type and is copied whenever its flag
            // is set.
            if (settings.interval_for_timeSpecified == true)
            {
                result.ScheduledEveryHour = (uint)settings.interval_for_time;
            }

            return result;

        }

        /// <summary>
        /// Returns null unless given a MaintenanceMailSendingIntervalSetting. Every block is filled
        /// regardless of the chosen interval, so month, week and hour values all travel with the
        /// interval type.
        /// </summary>
        public object Ui2Vo(object value)
        {
            var setting = value as MaintenanceMailSendingIntervalSetting;
            if (setting == null)
                return null;

            var settings = new MAIL_SENDING_INTERVAL_SETTING_ENTRY();

            settings.interval_type = StaticMapperHelper.ScheduledReportIntervalMapper.ToSoapData(setting.ScheduledReportInterval);
            // Each Specified flag set here marks its value as present, the same convention Vo2Ui
            // checks when reading.
            settings.interval_typeSpecified = true;
           
            // Both blocks must exist before GetScheduledIntervalTime at the end, which writes into
            // them without creating them.
            settings.interval_for_month = new MAIL_SENDING_INTERVAL_FOR_MONTH_SETTING_ENTRY();
            settings.interval_for_month.target_month = new MONTH_SETTING_ENTRY();
            // A null ScheduledMonths returns early, leaving every month unspecified.
            GetMonths(settings.interval_for_month.target_month, setting.ScheduledMonths);
            settings.interval_for_month.mail_sending_date = (int)setting.ScheduledDayOfMonth;
            settings.interval_for_month.mail_sending_dateSpecified = true;

            settings.interval_for_week = new MAIL_SENDING_INTERVAL_FOR_WEEK_SETTING_ENTRY();
            settings.interval_for_week.mail_sending_date = StaticMapperHelper.DayOfWeekMapper.ToSoapData(setting.ScheduledDayOfWeek);
            settings.interval_for_week.mail_sending_dateSpecified = true;

            // Only the block matching the interval receives the time; an interval string outside
            // the three cases clears all three time flags instead.
            GetScheduledIntervalTime(settings, setting.ScheduledReportInterval, setting.ScheduledTime);

            settings.interval_for_time = (int)setting.ScheduledEveryHour;
            settings.interval_for_timeSpecified = true;

            return settings;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Turns a month's ON_OFF_TYPE into a tri-state: null when not specified or when neither ON
        /// nor OFF, true for ON and false for OFF.
        /// </summary>
        private bool? getValueFromMonth(bool specified, ON_OFF_TYPE month)
        {
            if (!specified)
                return null;

            if (ON_OFF_TYPE.ON == month)
                return true;
            if (ON_OFF_TYPE.OFF == month)
                return false;

            return null;
        }

        /// <summary>
        /// Builds the UI month set with one getValueFromMonth call per month, so januarySpecified
        /// false with january ON still gives January null.
        /// </summary>
        private ScheduledMonths GetMonths(MONTH_SETTING_ENTRY monthSettingEntry)
        {
            return new ScheduledMonths
            {
                January = getValueFromMonth(monthSettingEntry.januarySpecified, monthSettingEntry.january),
                February = getValueFromMonth(monthSettingEntry.februarySpecified, monthSettingEntry.february),
                March = getValueFromMonth(monthSettingEntry.marchSpecified, monthSettingEntry.march),
                April = getValueFromMonth(monthSettingEntry.aprilSpecified, monthSettingEntry.april),
                May = getValueFromMonth(monthSettingEntry.maySpecified, monthSettingEntry.may),
                June = getValueFromMonth(monthSettingEntry.juneSpecified, monthSettingEntry.june),
                July = getValueFromMonth(monthSettingEntry.julySpecified, monthSettingEntry.july),
                August = getValueFromMonth(monthSettingEntry.augustSpecified, monthSettingEntry.august),
                September = getValueFromMonth(monthSettingEntry.septemberSpecified, monthSettingEntry.september),
                October = getValueFromMonth(monthSettingEntry.octoberSpecified, monthSettingEntry.october),
                November = getValueFromMonth(monthSettingEntry.novemberSpecified, monthSettingEntry.november),
                December = getValueFromMonth(monthSettingEntry.decemberSpecified, monthSettingEntry.december)
            };
        }

        /// <summary>
        /// Reads the time from the block selected by the interval name. It returns 0 when the entry
        /// is null, the block is missing, its time flag is unset, or the name is not Monthly,
        /// Weekly or Daily. For example, Weekly with a specified week time of 9 returns 9, while
        /// Weekly with no week block returns 0.
        /// </summary>
        private uint GetScheduledIntervalTime(MAIL_SENDING_INTERVAL_SETTING_ENTRY mailSendingInterval, string reportInterval)
        {
            uint time = 0;

            if( null != mailSendingInterval )
            {
                switch (reportInterval)
                {
                    case "Monthly":
                        if (mailSendingInterval.interval_for_month != null && mailSendingInterval.interval_for_month.mail_sending_timeSpecified == true)
                            time = (uint)mailSendingInterval.interval_for_month.mail_sending_time;
                        break;
                    case "Weekly":
                        if (mailSendingInterval.interval_for_week != null && mailSendingInterval.interval_for_week.mail_sending_timeSpecified == true)
                            time = (uint)mailSendingInterval.interval_for_week.mail_sending_time;
                        break;
                    case "Daily":
                        if (mailSendingInterval.interval_for_daySpecified == true)
                            time = (uint)mailSendingInterval.interval_for_day;
                        break;
                }
            }
            return time;
        }

        /// <summary>
        /// Writes the UI months back into the entry: a null month clears that month's Specified
        /// flag, and true marks it specified with ON. A null months object returns before touching
        /// any flag.
        /// </summary>
        private void GetMonths(MONTH_SETTING_ENTRY monthSettingEntry, ScheduledMonths months)
        {

            if (months == null)
                return;

            // Each month sets its flag first and clears it only for a null month, so every
            // non-null month is sent as specified.
            monthSettingEntry.januarySpecified = true;
            if (months.January == null)
            {
                monthSettingEntry.januarySpecified = false;
            }
            else
            {
                if (months.January.Value)
                    monthSettingEntry.january = ON_OFF_TYPE.ON;
            }

            monthSettingEntry.februarySpecified = true;
            if (months.February == null)
            {
                monthSettingEntry.februarySpecified = false;
            }
            else
            {
                if (months.February.Value)
                    monthSettingEntry.february = ON_OFF_TYPE.ON;
            }

            monthSettingEntry.marchSpecified = true;
            if (months.March == null)
            {
                monthSettingEntry.marchSpecified = false;
            }
            else
            {
                if (months.March.Value)
                    monthSettingEntry.march = ON_OFF_TYPE.ON;
            }

            monthSettingEntry.aprilSpecified = true;
            if (months.April == null)
            {
                monthSettingEntry.aprilSpecified = false;
            }
            else
            {
                if (months.April.Value)
                    monthSettingEntry.april = ON_OFF_TYPE.ON;
            }

            monthSettingEntry.maySpecified = true;
            if (months.May == null)
            {
                monthSettingEntry.maySpecified = false;
            }
            else
            {
                if (months.May.Value)
                    monthSettingEntry.may = ON_OFF_TYPE.ON;
            }

            monthSettingEntry.juneSpecified = true;
            if (months.June == null)
            {
                monthSettingEntry.juneSpecified = false;
            }
            else
            {
                if (months.June.Value)
                    monthSettingEntry.june = ON_OFF_TYPE.ON;
            }

            monthSettingEntry.julySpecified = true;
            if (months.July == null)
            {
                monthSettingEntry.julySpecified = false;
            }
            else
            {
                if (months.July.Value)
                    monthSettingEntry.july = ON_OFF_TYPE.ON;
            }

            monthSettingEntry.augustSpecified = true;
            if (months.August == null)
            {
                monthSettingEntry.augustSpecified = false;
            }
            else
            {
                if (months.August.Value)
                    monthSettingEntry.august = ON_OFF_TYPE.ON;
            }

            monthSettingEntry.septemberSpecified = true;
            if (months.September == null)
            {
                monthSettingEntry.septemberSpecified = false;
            }
            else
            {
                if (months.September.Value)
                    monthSettingEntry.september = ON_OFF_TYPE.ON;
            }

            monthSettingEntry.octoberSpecified = true;
            if (months.October == null)
            {
                monthSettingEntry.octoberSpecified = false;
            }
            else
            {
                if (months.October.Value)
                    monthSettingEntry.october = ON_OFF_TYPE.ON;
            }

            monthSettingEntry.novemberSpecified = true;
            if (months.November == null)
            {
                monthSettingEntry.novemberSpecified = false;
            }
            else
            {
                if (months.November.Value)
                    monthSettingEntry.november = ON_OFF_TYPE.ON;
            }

            monthSettingEntry.decemberSpecified = true;
            if (months.December == null)
            {
                monthSettingEntry.decemberSpecified = false;
            }
            else
            {
                if (months.December.Value)
                    monthSettingEntry.december = ON_OFF_TYPE.ON;
            }
        }

        /// <summary>
        /// Stores the time in the block named by reportInterval and marks it specified; for
        /// example, Daily with 6 sets interval_for_day to 6. Both interval_for_month and
        /// interval_for_week must be non-null, because they are dereferenced in their cases and in
        /// the default.
        /// </summary>
        private void GetScheduledIntervalTime(MAIL_SENDING_INTERVAL_SETTING_ENTRY mailSendingInterval, string reportInterval, uint scheduledIntervalTime )
        {
            if ( null == mailSendingInterval)
            {
                mailSendingInterval = new MAIL_SENDING_INTERVAL_SETTING_ENTRY();
            }

            switch (reportInterval)
            {
                case "Monthly":
                    mailSendingInterval.interval_for_month.mail_sending_time = (int)scheduledIntervalTime;
                    mailSendingInterval.interval_for_month.mail_sending_timeSpecified = true;
                    break;
                case "Weekly":
                    mailSendingInterval.interval_for_week.mail_sending_time = (int)scheduledIntervalTime;
                    mailSendingInterval.interval_for_week.mail_sending_timeSpecified = true;
                    break;
                case "Daily":
                    mailSendingInterval.interval_for_day = (int)scheduledIntervalTime;
                    mailSendingInterval.interval_for_daySpecified = true;
                    break;
                // For any other interval name no time is kept anywhere, so all three time flags
                // are cleared.
                default:
                    mailSendingInterval.interval_for_month.mail_sending_timeSpecified = false;
                    mailSendingInterval.interval_for_week.mail_sending_timeSpecified = false;
                    mailSendingInterval.interval_for_daySpecified = false;
                    break;
            }
        }

        #endregion
    }
}
